/*
 * Plays a cast effect at the enemy team's mean position. At spell start, it puts a burn buff and a
 * healing-modifier buff on every actor in the configured area, both lasting ValueIntArray[1].
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 黑火药猫砂球
    /// </summary>
    public class PetFlameBurning : SkillPetTemplate
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // Default center, used when there is no enemy team or the team reports no mean
            // transform.
            TrueSync.TSVector3 center = m_Owner.Position;
            BaseTeam enemyTeam = TeamManager.Instance.GetEnemyTeam(m_Owner);
            if (enemyTeam != null)
            {
                UTransform meanInfo = enemyTeam.GetMeanInfo();
                if (meanInfo != null)
                {
                    center = (TrueSync.TSVector3)meanInfo.position;
                }
            }
            EffectManager.Instance.StartEffect(m_Owner, center, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            int nDamgeValue = GetSkillCoefficient();

            // Targets come from AreaData independently of the effect's center, so the visual
            // position and the hit set are computed separately.
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (Actor actor in actors)
            {
                // 添加灼伤DOT构造
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // The burn strength is the raw skill coefficient, tagged as pet damage.
                    stackData.SetExtraParam(EStackIntParam.nHurtPercent, nDamgeValue);
                    stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    stackData.SetExtraParam(EStackIntParam.nDamageBehaviour, (int)EDamageBehaviour.Pet);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }

                // 添加治疗打折的构造
                BuffStackData healStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[1]);
                if (healStackData != null)
                {
                    // The percent becomes a ratio; for example, ValueIntArray[0] = -50 gives -0.5.
                    healStackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    healStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
