/*
 * Summoning skill that pays a share of the owner's HP, marks a spawn point with a circle effect,
 * then spawns summons repeatedly on the frame timer. The spawn position and rotation are cached
 * once per cast in fields that every timer tick reads, and m_bHasCalculateTrans records whether
 * they are fresh. When the timer finishes, or on cleanup, the circle and the looping sound stop
 * and the flag resets. Summons are tagged Tag1 so that cleanup removes only these.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 百鬼夜行
    /// </summary>
    public class SkillHyakkiyakou : BaseSkill
    {
        private TSVector3 m_CachePosition;
        private TSQuaternion m_CacheRotation;
        private BaseEffect m_TeleportationCircleFx;
        protected int m_nSoundChannel;
        private bool m_bHasCalculateTrans;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            // 消耗自己生命
            var nHurt = MathUtility.RoundToInt(m_Owner.Attr.HP * Config.ValueIntArray[0] * 0.01f);
            // With HP 2000 and a ValueIntArray[0] of 10, the owner takes 200 damage; a result of
            // zero skips the hurt.
            if (nHurt > 0)
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nHurt, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.ReduceHp);

            // Cancelling any pending spawn timer first keeps a recast from running two spawn loops
            // at once.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummonByTimer);
            m_nSoundChannel = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            m_bHasCalculateTrans = false;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // The spawn spot is calculated here so the circle shows where the summons appear;
            // the small lift keeps it above the floor.
            CalculateTransform();
            m_TeleportationCircleFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_CachePosition + TSVector3.up * 0.008f, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var nDelayTime = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            var nIntervalTime = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
            // The repeat count is total duration over interval, so 3000 over 500 requests 6
            // spawns.
            var nTimes = MathUtility.RoundToInt(Config.ValueFloatArray[2] / nIntervalTime);
            HUSingleton<FrameTimerManager>.Instance.Invoke(nDelayTime, nIntervalTime, nTimes, CreateSummonByTimer, null, OnFinishCreateSummon);

            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);

            // Position is computed here only if OnSpellFxStart has not already done so.
            if (!m_bHasCalculateTrans)
                CalculateTransform();
        }

        private void CreateSummonByTimer(object userData)
        {
            var rotation = m_CacheRotation;
            var position = m_CachePosition;

            var monsterId = Config.ValueIntArray[1];
            // Health and attack scales are percents (150 gives 1.5), while the attack time scale
            // is per mille (800 gives 0.8).
            var fScale0 = Config.ValueIntArray[2] * 0.01f;
            var fScale1 = Config.ValueIntArray[3] * 0.01f;
            var fScale2 = Config.ValueIntArray[4] * 0.001f;
            var life = Config.ValueIntArray[5];
            var summon = HUSingleton<ActorManager>.Instance.CreateSummon(monsterId, m_Owner, life, position, rotation);
            summon.Tag = EInvokedTag.Tag1;
            summon.Attr.UpdateSysFightAttr(AttriType.血量, fScale0);
            summon.Attr.UpdateSysFightAttr(AttriType.魔法攻击, fScale1);
            summon.Attr.UpdateSysFightAttr(AttriType.物理攻击, fScale1);
            summon.Attr.UpdateBaseAttackTime(fScale2);
            summon.Attr.RefreshAttriData();
        }

        private void OnFinishCreateSummon(object userData)
        {
            if (m_TeleportationCircleFx != null)
            {
                m_TeleportationCircleFx.OnStopEffect();
                m_TeleportationCircleFx = null;
            }

            // The channel is set to -1 after stopping, so a second call, for example from Cleanup,
            // does not stop it again.
            if (m_nSoundChannel > 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSoundChannel, Config.SoundArray[0]);
                m_nSoundChannel = -1;
            }

            m_bHasCalculateTrans = false;
        }

        private void CalculateTransform()
        {
            // The point is the mean position of the enemy team, or of the owner's team when there
            // is no enemy team. With no mean info, or at most one member alive, it falls back to
            // one Forward step in front of the owner. Either way, the result is then snapped to
            // the nearest walkable grid cell.
            var targetTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            var team = targetTeam != null ? targetTeam : m_Owner.Team;

            var teamMeanInfo = team != null ? HUSingleton<TeamManager>.Instance.GetMeanInfoLogic(team.InstanceID) : null;
            if (teamMeanInfo == null || (team != null && team.AliveMemberCount <= 1))
                m_CachePosition = m_Owner.Position + m_Owner.Forward;
            else
                m_CachePosition = teamMeanInfo.position;

            m_CachePosition = GridNavUtility.FindNearestWalkableGrid(m_CachePosition);
            m_CacheRotation = m_Owner.Rotation;
            m_bHasCalculateTrans = true;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                // These three reasons remove this skill's Tag1 summons, stop further spawns and
                // release the circle and sound; other reasons leave them in place.
                case ECleanupReason.None:
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    m_Owner.CleanupChild(EInvokedTag.Tag1);
                    HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummonByTimer);
                    OnFinishCreateSummon(null);
                    break;
            }
        }
    }
}
