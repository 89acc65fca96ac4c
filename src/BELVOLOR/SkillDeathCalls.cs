/*
 * Passive skill with two triggers, both registered in OnActivate and removed in OnDeactivate. When
 * a living enemy of the living owner gains a buff status with bit 2048 set, the owner gets a self
 * buff whose attribute type, flat amount and life time come from config. Each kill of a
 * non-invoked enemy applies a DoHurt to the owner itself, using the skill's hurt type and percent,
 * and plays the hit effect.
 */
using System;

namespace BELVOLOR
{
    // 死之召唤-技能逻辑
    public class SkillDeathCalls : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnEnableBuffStatusEvent += this.OnEnableBuffStatusHandler;
            this.m_Owner.OnKillEnemyEvent += new Action<Actor>(this.KillEnemyHandler);
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnEnableBuffStatusEvent -= this.OnEnableBuffStatusHandler;
            this.m_Owner.OnKillEnemyEvent -= new Action<Actor>(this.KillEnemyHandler);
        }

        private void OnEnableBuffStatusHandler(Actor target, EBuffStatus buffStatus)
        {
            if (this.m_Owner.IsLogicDeath())
            {
                return;
            }

            // This handler receives status changes for every actor through ActorManager, so these
            // checks narrow it down to a living owner and a living target from another camp.
            if (this.m_Owner.CampType == target.CampType)
            {
                return;
            }

            if (target.IsLogicDeath())
            {
                return;
            }

            // Only status values that contain bit 2048 count; all others are ignored.
            if (!((int)buffStatus).ContainsBit(2048))
            {
                return;
            }

            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // The ratio is set to zero so the buff changes the attribute only by the flat
                // ValueIntArray[0].
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, this.Config.ValueIntArray[0]);
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
            }
        }

        private void KillEnemyHandler(Actor target)
        {
            // Kills of invoked units give no reward.
            if (target.UnitTargetType == EUnitTargetType.Invoked)
            {
                return;
            }

            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner,
                                                             this.m_Owner,
                                                             this.Config.SkillHurtPercent,
                                                             this.Config.HurtType,
                                                             EHurtBy.Skill,
                                                             "None");

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.HitEffectID);
        }
    }
}
