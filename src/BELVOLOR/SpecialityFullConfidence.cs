/*
 * Uses the high-HP trigger for the owner only. Reaching the threshold raises AttriType.物理攻击 and
 * AttriType.魔法攻击 by config value 1 percent through SetAttribute; dropping below it, or cleanup,
 * passes the same ratio negated. m_bChangedAttr keeps the raise and the removal paired so neither
 * is applied twice in a row.
 */
namespace BELVOLOR
{
    ///<summary>
    /// 当自身血量大于x%时，增加自身伤害加成提升x%
    ///</summary>
    public class SpecialityFullConfidence : SkillTemplateTriggerHighHP
    {
        /// <summary>
        /// True while the attack raise is in place.
        /// </summary>
        protected bool m_bChangedAttr = false;

        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            return m_Owner == actor;
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            ChangeAttribute();
        }

        protected override void OnTriggerBelowHighHP(Actor actor)
        {
            RemoveAttribute();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            RemoveAttribute();
        }
        
        private void ChangeAttribute()
        {
            if (!m_bChangedAttr)
            {
                m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, Config.ValueIntArray[1] * 0.01f);
                m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, Config.ValueIntArray[1] * 0.01f);
                m_bChangedAttr = true;
            }
        }
        
        private void RemoveAttribute()
        {
            if (m_bChangedAttr)
            {
                // Example: a config value 1 of 20 adds 0.2 when the threshold is reached and
                // passes -0.2 here.
                m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, -Config.ValueIntArray[1] * 0.01f);
                m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, -Config.ValueIntArray[1] * 0.01f);
                m_bChangedAttr = false;
            }
        }
    }
}
