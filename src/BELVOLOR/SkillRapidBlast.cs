/*
 * A dash skill built on the dash template. It starts a trail effect when the dash begins and
 * removes it when the attack animation plays. When the attack lands it damages the cached target,
 * plays a hit effect and adds a buff with a configured lifetime. Cleanup also removes the effect,
 * so an interrupted dash does not leave it running.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 疾影之舞：疾速冲至目标，对其造成伤害并施加状态。
    /// </summary>
    public class SkillRapidBlast : SkillTemplateDash
    {
        protected BaseEffect m_Fx;
        protected override void OnDashBegin()
        {
            m_Fx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        protected override void PlayDashAttackAnim()
        {
            RemoveFx();
            // ValueFloatArray[5] is passed as the animation call's second argument.
            m_Owner.PlayAnimation(Config.AnimType, Config.ValueFloatArray[5]);
        }

        protected override void DoDashAttackDamage(object userData)
        {
            HUSingleton<DamageManager>.Instance.
                DoHurt(m_Owner, m_CacheTarget, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill,
                "None", EDamageBehaviour.None);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_CacheTarget, Config.HitEffectID, false);
            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_CacheTarget, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }
        }

        private void RemoveFx()
        {
            if (m_Fx != null)
            {
                // The effect is stopped only if it still belongs to this owner. The reference is
                // cleared either way, so it is never stopped twice.
                if (m_Owner == m_Fx.Owner)
                {
                    m_Fx.OnStopEffect();
                }
                m_Fx = null;
            }                 
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            RemoveFx();
        }
    }
}
