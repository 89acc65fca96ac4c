/*
 * Passive with two independent parts. At battle start it schedules a one-shot timer that later
 * plays an effect and adds energy to the owner's team; Cleanup cancels that timer. It also watches
 * every buff start. When a friendly hero applies a Frozen-status buff to an enemy of the owner, it
 * sends that hero an AddHPConst amount scaled from the hero's armour and magic resist.
 */
using MMLib;

namespace BELVOLOR
{
    // 百合绽放
    public class SkillLilyBloom : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent += OnBuffChangeHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= OnBuffChangeHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            // Config.ValueIntArray[0] is the delay handed to FrameTimerManager. ValueIntArray[1]
            // is the energy DoIncressEnergy later adds.
            if (msg == EGamplayMsg.BattleStart)
            {
                // - [Config.ValueIntArray[0]=250] 淇枃鐐规暟
                // - [Config.ValueIntArray[1]=120] 鍑忓啿鐐规暟
                HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoIncressEnergy);
            }
        }

        private void DoIncressEnergy(object userData)
        {
            // - [Config.EffectArray[0]=4510302] 鍔熸晥
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

            // The energy goes to the owner's team rather than to the owner.
            m_Owner.Team.AddEnergy(Config.ValueIntArray[1]);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cancels the DoIncressEnergy invoke scheduled at battle start, matched by the same
            // method.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoIncressEnergy);
        }

        /// <summary>
        /// The events invoked when an actor successful got a debuff.
        /// </summary>
        /// <param name="actor">The buff's owner.</param>
        /// <param name="buff">The buff instance refrence.</param>
        protected void OnBuffChangeHandler(Actor actor, BaseBuff buff, BuffStackData buffStackData)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (buff == null || buffStackData == null)
            {
                return;
            }

            if (buffStackData.bStop)
            {
                return;
            }

            if ((buff.Config.BuffStatus & EBuffStatus.Frozen) == EBuffStatus.None)
            {
                return;
            }

            Actor source = buffStackData.Source;
            // Only hero sources count, and the source need not be the owner. The next check also
            // requires that source to be friendly to the owner and the buff's owner to be its
            // enemy.
            if (source.UnitTargetType != EUnitTargetType.Hero)
            {
                return;
            }

            // - [Actor] BuffStackData.Source
            // - [Actor] BuffInstance.Owner
            if (!m_Owner.IsFriend(source) || !m_Owner.IsEnemy(buff.Owner))
            {
                return;
            }

            // 护盾是均质法术，所以护甲法防应该同时生效	
            // - [Config.ValueIntArray[2]=50] 护甲加护盾量
            // - [Config.ValueIntArray[3]=50] 魔抗加护盾量
            int value = MathUtility.RoundToInt(source.Attr.Armour * Config.ValueIntArray[2] * 0.01f + source.Attr.MagicResist * Config.ValueIntArray[3] * 0.01f);

            // With both percents at 50, armour 40 and magic resist 30 give 40 × 0.5 + 30 × 0.5 =
            // 35. That amount goes to the source as AddHPConst with the flag "None".
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, source, value, EHurtType.AddHPConst, EHurtBy.Skill, "None");

            // - [Config.EffectArray[1]=4510302] 特效1
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, source, Config.EffectArray[1]);
        }
    }
}
