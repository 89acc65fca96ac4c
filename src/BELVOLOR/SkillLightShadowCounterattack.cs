/*
 * Low-HP trigger that reacts only to the owner's own HP changes and then buffs the actor passed to
 * OnTriggerEvent. The effect id stored in nExtraValue1 is the one BuffLightShadow reads for its
 * heal visual.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 光影反击
    /// </summary>
    public class SkillLightShadowCounterattack : SkillTemplateTriggerLowHP
    {
        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            return actor == m_Owner;
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
