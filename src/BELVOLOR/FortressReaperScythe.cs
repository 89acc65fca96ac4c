/*
 * Extends the low-HP trigger template so that only actors of another camp are checked, and starts
 * death on each actor it triggers on after the base handling runs.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 当生命值修改后，生命值低于阈值的敌方单位死亡（场外驻守）
    /// </summary>
    public class FortressReaperScythe : SkillTemplateTriggerLowHP
    {
        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            if (actor.CampType == m_Owner.CampType)
            {
                return false;
            }

            return base.ShouldDelectionHPChange(actor);
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            base.OnTriggerEvent(actor);
            actor.Death.StartDeath(null, true);
        }
    }
}
