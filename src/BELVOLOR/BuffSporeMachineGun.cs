/*
 * A self-buff that raises the owner's extra attack speed, switches a spore ranged attack into its
 * special state for as long as the buff lasts, and supplies a damage modifier from its take-damage
 * post hook. The per-stack values come from the stack data written by SkillSporeMachineGun. Start
 * and stop must stay paired: start passes the stack's attack-speed value, and stop passes its
 * negation and clears the attack's flag.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class BuffSporeMachineGun : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            var attackSpeed = buffStackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed);
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, attackSpeed);

            // The cast yields null when the owner's normal attack is of another type, so only the
            // attack speed changes in that case.
            var atk = m_Owner.Skill.GetNormalAttack() as AttackRangedSpore;
            if (atk != null)
            {
                atk.ChangeSpecialState(true);
            }
        }
        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            var attackSpeed = buffStackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed);
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, -attackSpeed);

            var atk = m_Owner.Skill.GetNormalAttack() as AttackRangedSpore;
            if (atk != null)
            {
                atk.ChangeSpecialState(false);
            }
        }

        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Adds, for each stack not marked stopped, the hurt value times that stack's ratio,
            // rounded per stack. For example, 200 damage with stacks at 0.25 and 0.1 gives 50 + 20
            // = 70. A null list gives 0.
            int count = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nivalueTotal = 0;
            for (int i = 0; i < count; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                    continue;

                var ratio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                var fixIncValue = MathUtility.RoundToInt(nHurtValue * ratio);
                nivalueTotal += fixIncValue;
            }
            // The same cached output object is returned on every call, so a caller that keeps it
            // will see it overwritten by the next call.
            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            m_CacheTakeDamageOutput.nDamageModifyValue = nivalueTotal;

            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "孢子机关枪效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return $"攻速: {stackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed)}, 易伤: {stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio)}";
        }
    }
}
