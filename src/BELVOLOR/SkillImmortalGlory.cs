/*
 * Builds on the low-HP trigger template, limiting it to actors that are not Invoked and share the
 * owner's camp before the base check runs. When triggered, it adds BuffArray[0] to that actor with
 * a damage ratio from ValueIntArray[1] as a percent and a lifetime from ValueIntArray[2].
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillImmortalGlory : SkillTemplateTriggerLowHP
    {
        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            // Both early returns exclude actors before the base check runs.
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
            {
                return false;
            }
            if (actor.CampType != m_Owner.CampType)
            {
                return false;
            }
            return base.ShouldDelectionHPChange(actor);
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            base.OnTriggerEvent(actor);
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
