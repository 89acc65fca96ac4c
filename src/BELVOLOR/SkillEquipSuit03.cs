/*
 * Copies three config values into the stack keys BuffEquipSuit03 reads: compare type, HP
 * threshold, and damage ratio as a fraction (20 becomes 0.2).
 */
namespace BELVOLOR
{
    public class SkillEquipSuit03 : SkillSuitTemplateAddBuff
    {
        protected override void ProcessBuffInternal(BuffStackData stackData)
        {
            stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
            stackData.SetExtraParam(EStackIntParam.nExtraValue2, Config.ValueIntArray[1]);
            stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[2]*0.01f);
        }
    }
}
