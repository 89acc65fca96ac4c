/*
 * Listens to every attack reported by the DamageManager. When one of the owner's children deals
 * non-buff damage while the owner is alive, a ValueIntArray[0] percent roll can add two buffs to
 * the owner: an attribute buff with ratio ValueIntArray[1] on attribute type ValueIntArray[2], and
 * a damage-modify buff with ratio ValueIntArray[4]. Both stacks last ValueIntArray[3].
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillPassiveNightHunter : BaseSkill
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

        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg hurtEventMsg)
        {
            // An owner who is logically dead gets no new buffs from its children's hits.
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (!m_Owner.IsChild(hurtEventMsg.Caster))
            {
                return;
            }

            // Buff ticks are excluded before the damage-behaviour check and the roll.
            if (hurtEventMsg.eHurtBy == EHurtBy.Buff)
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
            {
                return;
            }

            // Example: with ValueIntArray[0] at 25, rolls 0 to 24 add both buffs and higher rolls
            // add none; the two adds are never split by the roll.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }

                // Reuses the variable; this add runs even if the first returned null.
                buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[4] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
