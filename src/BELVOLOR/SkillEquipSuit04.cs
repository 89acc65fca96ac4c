/*
 * Copies the HP threshold and the damage ratio, converted from percentage to fraction, into the
 * stack keys BuffEquipSuit04 reads.
 */
namespace BELVOLOR
{
    public class SkillEquipSuit04 : SkillSuitTemplateAddBuff
    {
        protected override void ProcessBuffInternal(BuffStackData stackData)
        {
            stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
            stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1]*0.01f);
        }
    }
}
