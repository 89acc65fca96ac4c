/*
 * Deals periodic damage: each interval tick reads the amount and hurt type that the casting skill
 * stored on the stack, then hurts the owner with the stack's source as the attacker.
 */
namespace BELVOLOR
{
    using MMLib;

    public class BuffLifeSiphon : BaseBuff
    {
        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            int hpValueModify = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            // SkillLifeSiphon's attack handler matches this flag string to heal its chosen ally.
            HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, hpValueModify, hurtType, EHurtBy.Buff, "Damage_BuffLifeSiphon");
        }
    } 
}
