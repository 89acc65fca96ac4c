/*
 * Stores ValueIntArray[0] as a fraction in fExtraValue1, the key BuffEquipSuit05 reads, so 15
 * becomes 0.15.
 */
namespace BELVOLOR
{
    public class SkillEquipSuit05 : SkillSuitTemplateAddBuff
    {
        protected override void ProcessBuffInternal(BuffStackData stackData)
        {
            stackData.SetExtraParam(EStackFloatParam.fExtraValue1, Config.ValueIntArray[0]*0.01f);
        }
    }
}
