/*
 * Runs two passive reactions through global events. The HP listener adds up the HP the owner loses
 * and grants a damage-modify buff each time the total reaches a percentage of max HP. The status
 * listener damages any living enemy that gains the Bati status bit, scaled by the owner's armour.
 * The loss counter is the only state kept, and Cleanup resets it.
 */
using TrueSync;

namespace BELVOLOR
{
    // 右眼：上帝
    public class SkillRightEyeOfGod : BaseSkill
    {
        protected int m_nLoseHPCounter;

        public override void OnActivate()
        {
            base.OnActivate();

            ActorManager.Instance.OnChangeHPEvent += ChangeHPHandler;
            ActorManager.Instance.OnEnableBuffStatusEvent += OnEnableBuffStatusHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            ActorManager.Instance.OnChangeHPEvent -= ChangeHPHandler;
            ActorManager.Instance.OnEnableBuffStatusEvent -= OnEnableBuffStatusHandler;
        }

        protected void ChangeHPHandler(Actor actor)
        {
            if (m_Owner != actor)
            {
                return;
            }

            // 死亡状态不处理
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            // 回血不会触发
            if (m_Owner.Attr.HP >= m_Owner.Attr.LastHP)
            {
                return;
            }

            // Example: 2000 max HP at 10 percent gives a threshold of 200. Losses of 150 then 120
            // make 270, so one buff is granted and 70 carries over. Only one buff is granted per
            // event, even if the counter holds twice the threshold.
            int nLoseHpForImpact = MathUtility.RoundToInt(actor.Attr.MaxHP * m_Config.ValueIntArray[0] * 0.01f);
            m_nLoseHPCounter += m_Owner.Attr.LastHP - m_Owner.Attr.HP;
            if (m_nLoseHPCounter < nLoseHpForImpact)
            {
                return;
            }

            // do impact
            m_nLoseHPCounter -= nLoseHpForImpact;
            BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, m_Config.BuffArray[0]);
            if (stackData != null)
            {
                // ValueIntArray[1] is a percent, so 30 becomes a ratio of 0.3; the lifetime is set
                // to 0.
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, m_Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        private void OnEnableBuffStatusHandler(Actor target, EBuffStatus buffStatus)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }
            if (m_Owner.CampType == target.CampType)
            {
                return;
            }
            if (target.IsLogicDeath())
            {
                return;
            }

            // The bit test also accepts a status value that has Bati combined with other flags.
            if (!((int)buffStatus).ContainsBit((int)EBuffStatus.Bati))
            {
                return;
            }

            // Damage is ValueIntArray[2] percent of the owner's own armour. Example: 200 armour at
            // 50 is 100. The owner is the source and the enemy gaining the status is the target.
            int hurtDamage = MathUtility.RoundToInt(m_Owner.Attr.Armour * m_Config.ValueIntArray[2] * 0.01f);
            DamageManager.Instance.DoHurt(m_Owner, target, hurtDamage, m_Config.HurtType, EHurtBy.Skill);
            EffectManager.Instance.StartEffect(m_Owner, target, m_Config.HitEffectID);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Zeroes the accumulated loss so the next threshold count starts fresh.
            m_nLoseHPCounter = 0;
        }
    }
}
