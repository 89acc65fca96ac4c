/*
 * Reports zero from the final-damage hook for every hit that reaches this buff.
 */
namespace BELVOLOR
{
    public class BuffImmortalMark : BaseBuff
    {
        public override int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            return 0;
        }
    }
}
