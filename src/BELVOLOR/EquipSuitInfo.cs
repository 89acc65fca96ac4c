/*
 * Holds one equipment suit's fixed data, copied once from an EquipSuitData row and unchangeable
 * afterwards because every setter is private. Raw display strings are kept next to their
 * localization tags, and the two localized properties run their tag through LocalizationHelper on
 * every read instead of caching the resulting text.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 装备套装信息类，负责存储单个套装的详细信息
    /// 包括套装ID、名称、两件套和四件套效果、六件套技能等属性
    /// 用于在游戏中展示套装信息和计算套装加成
    /// </summary>
    public class EquipSuitInfo
    {
        /// <summary>
        /// 套装ID（属性名遵循PascalCase编码规范）
        /// </summary>
        public int SuitId { get; private set; }

        /// <summary>
        /// 套装名称本地化标签（属性名遵循PascalCase编码规范）
        /// </summary>
        public string SuitNameTag { get; private set; }

        /// <summary>
        /// 套装名称（属性名遵循PascalCase编码规范）
        /// </summary>
        public string SuitName { get; private set; }

        /// <summary>
        /// 两件套加成属性类型（属性名遵循PascalCase编码规范）
        /// </summary>
        public BonusAttriType TwoSuitAttriType { get; private set; }

        /// <summary>
        /// 两件套加成属性值（属性名遵循PascalCase编码规范）
        /// </summary>
        public float TwoSuitAttriValue { get; private set; }

        /// <summary>
        /// 四件套加成属性类型（属性名遵循PascalCase编码规范）
        /// </summary>
        public BonusAttriType FourSuitAttriType { get; private set; }

        /// <summary>
        /// 四件套加成属性值（属性名遵循PascalCase编码规范）
        /// </summary>
        public float FourSuitAttriValue { get; private set; }

        /// <summary>
        /// 六件套技能ID（属性名遵循PascalCase编码规范）
        /// </summary>
        public int SixSuitSkillId { get; private set; }

        /// <summary>
        /// 六件套效果描述本地化标签（属性名遵循PascalCase编码规范）
        /// </summary>
        public string SixSuitDesTag { get; private set; }

        /// <summary>
        /// 六件套效果描述（属性名遵循PascalCase编码规范）
        /// </summary>
        public string SixSuitDes { get; private set; }

        /// <summary>
        /// 套装图标路径（属性名遵循PascalCase编码规范）
        /// </summary>
        public string IconPath { get; private set; }

        /// <summary>
        /// 获取格式化后的套装名称（属性名遵循PascalCase编码规范）
        /// 通过LocalizationHelper.FormatString方法将本地化标签转换为实际显示的名称
        /// </summary>
        public string LocalName { get { return LocalizationHelper.FormatString(SuitNameTag); } }

        /// <summary>
        /// 获取格式化后的六件套效果描述（属性名遵循PascalCase编码规范）
        /// 通过LocalizationHelper.FormatString方法将本地化标签转换为实际显示的描述文本
        /// </summary>
        public string SixSuitLocalDes { get { return LocalizationHelper.FormatString(SixSuitDesTag); } }

        /// <summary>
        /// 构造函数，使用装备套装数据初始化套装信息
        /// </summary>
        /// <param name="data">装备套装数据，包含套装的原始信息</param>
        public EquipSuitInfo(EquipSuitData data)
        {
            // EquipManager.PackingData builds one instance per suit row and keys its dictionary by
            // this SuitId, so the id must be unique across the table.
            SuitId = data.SuitId;
            // Both the tag and the raw name are stored; LocalName reads only the tag.
            SuitNameTag = data.SuitNameTag;
            SuitName = data.SuitName;
            // The raw value is cast to BonusAttriType without a range check, so a number with no
            // named member is kept as it is.
            TwoSuitAttriType = (BonusAttriType)data.TwoSuitAttriType;
            TwoSuitAttriValue = data.TwoSuitAttriValue;
            // The four-piece bonus type is cast the same way as the two-piece one.
            FourSuitAttriType = (BonusAttriType)data.FourSuitAttriType;
            FourSuitAttriValue = data.FourSuitAttriValue;
            SixSuitSkillId = data.SixSuitSkillId;
            // SixSuitLocalDes formats this tag, not the raw SixSuitDes text.
            SixSuitDesTag = data.SixSuitDesTag;
            SixSuitDes = data.SixSuitDes;
            IconPath = data.IconPath;
        }
    }
}
