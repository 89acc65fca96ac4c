/*
 * Turns each positive final hit on the carrier into healing of the same size, then reports zero
 * damage back.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 光影逆袭
    /// </summary>
    public class BuffLightShadow : BaseBuff
    {
        public override int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // The effect id comes from the first stack only; with a null or empty list no effect
            // plays, but the heal still happens.
            var nFx = 0;
            if (m_BuffStackDataList?.Count > 0)
                nFx = m_BuffStackDataList[0].GetExtraParam(EStackIntParam.nExtraValue1);

            if (nFinalHurtValue > 0)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(target, target, nFinalHurtValue, EHurtType.AddHPConst, EHurtBy.Buff, "None");
                if (nFx > 0)
                    _ = HUSingleton<EffectManager>.Instance.StartEffect(target, target, nFx);
            }

            // Zero replaces nFinalHurtValue whether or not a heal happened.
            return 0;
        }

        public override string ToDescription()
        {
            return "特殊-光影逆袭 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到的所有伤害变为自身的治疗量");
        }
    }
}
