/*
 * Passive that listens to every miss the damage manager reports, not only misses against the
 * owner. The missing caster must be in another camp and a percent roll must pass. Then the
 * equipped scattering shot fires one passive projectile back at that caster, and a buff is applied
 * to the owner itself.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 刺眼神箭-被动技能
    /// </summary>
    public class SkillPassiveDazzlingArrow : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent += OnAttackMissHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent -= OnAttackMissHandler;
        }

        private void OnAttackMissHandler(HurtEventMsg hurtEventMsg)
        {
            if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
            {
                return;
            }

            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            // 处理概率触发逻辑
            if (hurtEventMsg.Caster.CampType == m_Owner.CampType)
            {
                return;
            }

            // ValueIntArray[0] is the trigger chance in percent: rolls at or above it end here, so
            // a value of 0 never triggers.
            int nRand = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (nRand >= Config.ValueIntArray[0])
            {
                return;
            }

            // Without SkillScatteringShoot equipped no projectile is fired, but the buff below is
            // still applied.
            SkillScatteringShoot skill = m_Owner.Skill.GetEquipSkill<SkillScatteringShoot>();
            if (skill != null)
            {
                skill.CreateProjectile(hurtEventMsg.Caster, EDamageBehaviour.Passive);
            }

            // 迟缓移动
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, (float) (0.0f));
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);  // 持续X秒
            }
        }
    }
}
