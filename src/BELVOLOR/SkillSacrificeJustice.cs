/*
 * Narrows the inherited HP-change filter to actors that share the owner's camp type. On trigger,
 * it plays an effect on that actor and hurts it with the skill's percent and hurt type.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 献祭正义
    /// </summary>
    public class SkillSacrificeJustice : SkillTemplateTriggerLowHP
    {
        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            return actor.CampType == m_Owner.CampType;
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, Config.EffectArray[0], false);

            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, Config.HurtType);
        }
    }
}
