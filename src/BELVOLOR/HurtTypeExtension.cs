/*
 * Sorts EHurtType values: physical and magic damage count as damage, and the three add-HP types
 * count as heal. It also maps each known type to a Chinese label.
 */
namespace BELVOLOR
{
    public static class HurtTypeExtension
    {
        public static bool IsDamage(this EHurtType hurtType)
        {
            return hurtType == EHurtType.PhysicalDamage || hurtType == EHurtType.MagicDamage;
        }

        public static bool IsHeal(this EHurtType hurtType)
        {
            return hurtType == EHurtType.AddHPConst || hurtType == EHurtType.AddHPMagic || hurtType == EHurtType.AddHPPhy;
        }

        public static string ToDescription(this EHurtType hurtType)
        {
            // Any type not listed, including one that is neither damage nor heal, falls to the
            // default label for an unknown type.
            switch (hurtType)
            {
                case EHurtType.PhysicalDamage:
                    return "物理伤害";
                case EHurtType.MagicDamage:
                    return "魔法伤害";
                case EHurtType.AddHPPhy:
                    return "物攻加血";
                case EHurtType.AddHPMagic:
                    return "魔攻加血";
                case EHurtType.AddHPConst:
                    return "固定值加血";
                default:
                    return "未知类型";
            }
        }
    }
}
