/*
 * Sorts EHurtBy values into normal attack, skill and buff. The crit variants count both as their
 * own kind and as a crit, so AttackCrit is a normal attack and also a crit.
 */
namespace BELVOLOR
{
    public static class HurtByExtension
    {
        public static bool IsNormalAttack(this EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit;
        }

        public static bool IsSkill(this EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.Skill || hurtBy == EHurtBy.SkillCrit;
        }

        public static bool IsBuff(this EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.Buff;
        }

        public static bool IsCrit(this EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.AttackCrit || hurtBy == EHurtBy.SkillCrit;
        }
    }
}
