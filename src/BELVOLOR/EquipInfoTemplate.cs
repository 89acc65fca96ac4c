/// <summary>
/// 装备模板信息
/// </summary>
namespace BELVOLOR
{
    /// <summary>
    /// Read-only after construction: every property has a private setter and is set once from
    /// EquipTemplateData.
    /// </summary>
    public class EquipInfoTemplate
    {
        public int EquipId { get; private set; }

        public string IconPath { get; private set; }

        public EquipType EquipType { get; private set; }

        public int EquipStar { get; private set; }

        public string NameTag { get; private set; }

        public string RefName { get; private set; }

        public AttriType BaseAttriType { get; private set; }

        public int BaseAttriValue { get; private set; }

        /// <summary>
        /// EquipInfo adds this once per level above 1.
        /// </summary>
        public int BaseAttriGrowth { get; private set; }

        /// <summary>
        /// The resolve comparer treats -1 as having no suit.
        /// </summary>
        public int SuitId { get; private set; }

        public int StarUpGroupId { get; private set; }

        public int NextEquipId { get; private set; }

        public EquipInfoTemplate(EquipTemplateData data)
        {
            EquipId = data.EquipId;
            IconPath = data.IconPath;
            EquipStar = data.EquipStar;
            // The integer codes from the data are cast to EquipType and AttriType without a range
            // check.
            EquipType = (EquipType)data.EquipType;
            NameTag = data.NameTag;
            RefName = data.RefName;
            BaseAttriType = (AttriType)data.BaseAttriType;
            BaseAttriValue = data.BaseAttriValue;
            BaseAttriGrowth = data.BaseAttriGrowth;
            SuitId = data.SuitId;
            StarUpGroupId = data.StarUpGroupId;
            NextEquipId = data.NextEquipId;
        }
    }
}
