/// <summary>
/// 装备随机附加属性
/// </summary>
namespace BELVOLOR
{
    /// <summary>
    /// One randomly rolled extra attribute for equipment, copied from a map data row; its value
    /// grows linearly with level.
    /// </summary>
    public class EquipExtraAttri
    {
        public AttriType AttriType;
        public int Star;
        public int BaseValue;
        public int GrowValue;

        public EquipExtraAttri(EquipAttriMapData data)
        {
            AttriType = (AttriType) data.AttriType;
            Star = data.Star;
            BaseValue = data.BaseValue;
            GrowValue = data.GrowValue;
        }

        /// <summary>
        /// Linear growth: BaseValue 10 and GrowValue 3 at level 4 give 10 + 3*4 = 22, and level 0
        /// returns BaseValue alone.
        /// </summary>
        public int GetValue(int level)
        {
            return BaseValue + GrowValue * level;
        }
    }
}
