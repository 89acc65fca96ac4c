/*
 * Single-hit skill: when the spell starts, it damages the current target, plays the hit effect and
 * adds a buff. The spell-effect stage plays EffectArray[1] on the owner.
 */
namespace BELVOLOR
{
    // 还生之燕切-技能逻辑
    public class SkillRegenerativeChopped : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            Actor target = this.Target;
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill, "None");
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.HitEffectID);
            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // The buff receives ValueIntArray[0] as its first extra value and zero as its
                // second. nIgnoreModifyLifeTime is set to 1, and ValueIntArray[1] becomes the life
                // time.
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, this.Config.ValueIntArray[0]);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue2, 0);
                buffStackData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
            }
        }
    }
}
