/*
 * Limits the base life-steal buff to normal attacks. Attack and AttackCrit hits go to
 * BuffSuckBlood's handling, and every other cause returns 0 without calling it.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffSuckBloodNormalAttack : BuffSuckBlood
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Skill hits and any other non-attack cause are excluded here.
            if (hurtBy != EHurtBy.Attack && hurtBy != EHurtBy.AttackCrit)
            {
                return 0;
            }

            return base.OnDealDamagePost(caster, target, nHurtValue, hurtType, hurtBy);
        }

        public override string ToDescription()
        {
            return "通用-普攻吸血 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return $"普攻时吸收{stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100}%伤害的血量";
        }
    }
}
