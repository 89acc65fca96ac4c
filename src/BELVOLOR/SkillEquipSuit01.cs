/*
 * Fills the added stack's fAttrModifyRatio from a percentage: a ValueIntArray[0] of 15 becomes
 * 0.15.
 */
namespace BELVOLOR
{
    public class SkillEquipSuit01 : SkillSuitTemplateAddBuff
    {
        protected override void ProcessBuffInternal(BuffStackData stackData)
        {
            stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0]*0.01f);
        }
    }
}
