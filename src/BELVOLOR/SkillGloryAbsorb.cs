/*
 * Passive hooked into the global attack event while active. Each attack by the owner, or by a
 * summon the owner counts as its child, puts a debuff on the attacked unit and a buff on the
 * owner, so repeated hits keep adding both. Attacks are skipped while the owner is logically dead
 * or when IgnoreImpactByDamageBehaviour rejects the message.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 恩泽汲取
    /// </summary>
    public class SkillGloryAbsorb : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
                return;

            if (IgnoreImpactByDamageBehaviour(msg))
                return;

            // A caster that is not an Invoked gives null here, which leaves only the direct owner
            // check.
            var summon = msg.Caster as Invoked;

            if (msg.Caster == m_Owner || (summon != null && m_Owner.IsChild(summon)))
            {
                var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, msg.Target, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    buff.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                    buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }

                buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (buff != null)
                {
                    // For the self buff, ValueIntArray[3] is a percent, so 5 gives a ratio of
                    // 0.05. The flat value comes from ValueIntArray[4] and the lifetime from
                    // ValueIntArray[5].
                    buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                    buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[4]);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
                }
            }
        }
    }
}
