/*
 * Variant of the periodic true-damage buff that scales from the owner's attack instead of HP. A
 * hurt type value of 0 uses physical attack and any other value uses magic attack, multiplied by
 * nHurtPercent percent.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 持续真实伤害
    /// </summary>
    public class BuffContinuedPureDamageAtk : BuffContinuedPureDamage
    {
        protected override int CalculatePureDamage(BuffStackData buffStackData)
        {
            bool isPhysics = buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue) == 0;
            int nHurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            if (isPhysics)
                return MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * nHurtPercent * 0.01f);
            else
                return MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * nHurtPercent * 0.01f);
        }
    }
}
