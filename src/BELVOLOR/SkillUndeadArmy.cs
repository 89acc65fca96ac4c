/*
 * Repeatedly summons undead behind a unit found in the area while a fight is running. FightStart
 * starts a repeating timer and FightFinish cancels it. Each tick picks one actor, stores a spot
 * behind it in m_CacheTrans, plays an effect there and schedules DoSummonUndead. DoSummonUndead
 * spawns at whatever m_CacheTrans holds when it fires.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillUndeadArmy : BaseSkill
    {
        /// <summary>
        /// Shared between DoInvokeUndeadArmy, which writes it, and DoSummonUndead, which reads it.
        /// </summary>
        protected UTransform m_CacheTrans = new UTransform();

        public override void OnActivate()
        {
            base.OnActivate();

            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg == EGamplayMsg.FightStart)
            {
                // The timing comes from ValueIntArray[0] and ValueIntArray[1].
                FrameTimerManager.Instance.InvokeTime(Config.ValueIntArray[0], Config.ValueIntArray[1], 0, DoInvokeUndeadArmy);
            }
            else if (msg == EGamplayMsg.FightFinish)
            {
                FrameTimerManager.Instance.CancelInvoke(DoInvokeUndeadArmy);
            }
        }

        private void DoInvokeUndeadArmy(object userData)
        {
            Actor actor = ActorManager.Instance.FindActorByArea(m_Owner, Config.AreaData);
            if (actor == null)
            {
                return;
            }

            m_CacheTrans.rotation = actor.Rotation;
            // The spot is one radius behind the actor plus a random sideways offset of up to two
            // radii. For example, radius 1 with a roll of 1.5 gives one unit back and 1.5 to the
            // right in the actor's frame.
            m_CacheTrans.position = actor.Position + actor.Rotation * (TSVector3.back * (FP)actor.Attr.Radius + TSVector3.right * (FP)actor.Attr.Radius * (FP)RandomMaker.FrameRandomer.FastRand(-2f, 2f));
            // The spot is snapped to the nearest walkable cell before the effect and the summon
            // use it.
            m_CacheTrans.position = GridNavUtility.FindNearestWalkableGrid(m_CacheTrans.position);

            EffectManager.Instance.StartEffect(m_Owner, m_CacheTrans.position, Config.EffectArray[0]);
            // The summon follows after ValueIntArray[2] frames.
            FrameTimerManager.Instance.Invoke((int)Config.ValueIntArray[2], DoSummonUndead);
        }

        private void DoSummonUndead(object userData)
        {
            TSQuaternion rotation = m_CacheTrans.rotation;
            TSVector3 position = m_CacheTrans.position;

            int nSummonConfigID = Config.ValueIntArray[3];
            float fHpRatio = Config.ValueIntArray[4] * 0.01f;
            float fPhyAttRatio = Config.ValueIntArray[5] * 0.01f;
            float fAtkInterval = Config.ValueIntArray[6] * 0.001f;

            // 分支ID
            int nCampID = 0;
            int nPhyAttack = MathUtility.RoundToInt(m_Owner.Attr.SysPhyAttack * fPhyAttRatio);
            // HP comes from SysPhyAttack times the HP ratio. For example, SysPhyAttack 100 with
            // ValueIntArray[4] 300 gives 300.
            int nHp = MathUtility.RoundToInt(m_Owner.Attr.SysPhyAttack * fHpRatio);

            Invoked invoked = ActorManager.Instance.CreateSummon(nSummonConfigID, m_Owner, nCampID, position, rotation);
            invoked.Tag = EInvokedTag.Tag1;
            invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHp);
            invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, nPhyAttack);
            // Magic attack is set to the same value as physical attack.
            invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, nPhyAttack);
            invoked.Attr.UpdateBaseAttackTime(fAtkInterval);
            invoked.Attr.RefreshAttriData();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // The repeating timer is cancelled for any reason. Pending summons and existing Tag1
            // summons are removed only for the three reasons below.
            FrameTimerManager.Instance.CancelInvoke(DoInvokeUndeadArmy);

            switch (reason)
            {
                case ECleanupReason.CastInterrupted:
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    FrameTimerManager.Instance.CancelInvoke(DoSummonUndead);
                    m_Owner.CleanupChild(EInvokedTag.Tag1);
                    break;
            }
        }
    }
}
