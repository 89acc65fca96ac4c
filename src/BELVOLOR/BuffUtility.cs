/*
 * Static helpers that sort buff statuses into strong or soft control using bit flags. They also
 * sort hurt sources into skill, attack or buff. A status counts as control when either check
 * passes.
 */
namespace BELVOLOR
{
    public static class BuffUtility
    {
        public static bool IsStrongControl(EBuffStatus buffStatus)
        {
            // Frozen, Lurk, Stun and SelfDestruction are merged into one mask and checked with
            // ContainsBit.
            var flag = EBuffStatus.Frozen | EBuffStatus.Lurk | EBuffStatus.Stun | EBuffStatus.SelfDestruction;
            return ((int)buffStatus).ContainsBit((int)flag);
        }

        public static bool IsSoftControl(EBuffStatus buffStatus)
        {
            var flag = EBuffStatus.Nausea | EBuffStatus.RangeHurtValue;
            return ((int)buffStatus).ContainsBit((int)flag);
        }

        public static bool IsControl(EBuffStatus buffStatus)
        {
            return IsStrongControl(buffStatus) || IsSoftControl(buffStatus);
        }

        public static bool IsSkillHurt(EHurtBy hurtBy)
        {
            // Critical skill hits count as skill hurt too; the attack check below works the same
            // way.
            return hurtBy == EHurtBy.Skill || hurtBy == EHurtBy.SkillCrit;
        }

        public static bool IsAttackHurt(EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit;
        }

        public static bool IsBuffHurt(EHurtBy hurtBy)
        {
            return hurtBy == EHurtBy.Buff;
        }

        /// <summary>
        /// An extension method, so it can be called as status.Contains(other) on any EBuffStatus.
        /// </summary>
        public static bool Contains(this EBuffStatus buffStatus, EBuffStatus otherBuffStatus)
        {
            return ((int)buffStatus).ContainsBit((int)otherBuffStatus);
        }

    }
}
