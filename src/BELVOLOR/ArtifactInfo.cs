/*
 * Wraps artifact config rows in read-only objects. ArtifactInfo copies an ArtifactData row, turns
 * its three integer attribute codes into BonusAttriType values, and can list the bonuses that are
 * set. ArtifactCostInfo copies one level's gold and item costs from an ArtifactCostData row.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class ArtifactInfo
    {

        public int ArtiId { get; private set; }
        public int BaseId { get; private set; }
        public int Level { get; private set; }
        public string IconPath { get; private set; }
        public BonusAttriType AttriType1 { get; private set; }
        public float AttriValue1 { get; private set; }
        public BonusAttriType AttriType2 { get; private set; }
        public float AttriValue2 { get; private set; }
        public BonusAttriType AttriType3 { get; private set; }
        public float AttriValue3 { get; private set; }
        public string FramePath { get; private set; }
        public int Star { get; private set; }

        public string NameTag { get; private set; }
        /// <summary>
        /// Formatted from NameTag through LocalizationHelper on every read; nothing is cached.
        /// </summary>
        public string LocalName
        {
            get { return LocalizationHelper.FormatString(NameTag); }
        }
        
        public ArtifactInfo(ArtifactData data)
        {
            ArtiId = data.ArtiId;
            BaseId = data.BaseId;
            Level = data.Level;
            IconPath = data.IconPath;
            // The int-to-enum cast accepts any code, including values with no named BonusAttriType
            // member.
            AttriType1 = (BonusAttriType)data.AttriType1;
            AttriValue1 = data.AttriValue1;
            AttriType2 = (BonusAttriType)data.AttriType2;
            AttriValue2 = data.AttriValue2;
            AttriType3 = (BonusAttriType)data.AttriType3;
            AttriValue3 = data.AttriValue3;
            NameTag = data.NameTag;
            FramePath = data.FramePath;
            Star = data.Star;
        }

        /// <summary>
        /// Builds a new list from the three attribute slots in order, skipping each slot whose type
        /// is None. For example, with slots 1 and 3 set and slot 2 None, the list holds two items:
        /// slot 1, then slot 3. Each call returns a fresh list.
        /// </summary>
        public List<ArtiItem> GetAttriList()
        {
            var attriList = new List<ArtiItem>();
            if (AttriType1 != BonusAttriType.None)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType1;
                item.attriValue = AttriValue1;
                attriList.Add(item);
            }
            if (AttriType2 != BonusAttriType.None)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType2;
                item.attriValue = AttriValue2;
                attriList.Add(item);
            }
            if (AttriType3 != BonusAttriType.None)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType3;
                item.attriValue = AttriValue3;
                attriList.Add(item);
            }
            return attriList;
        }
    }

    /// <summary>
    /// Costs tied to one artifact Level: the gold and items for a level up and for a change.
    /// </summary>
    public class ArtifactCostInfo
    {
        public int Level { get; private set; }
        public int LvlupGold { get; private set; }
        public int LvlupItem { get; private set; }
        public int ChangeGold { get; private set; }
        public int ChangeItem { get; private set; }

        public ArtifactCostInfo(ArtifactCostData data)
        {
            Level = data.Level;
            LvlupGold = data.LvlupGold;
            LvlupItem = data.LvlupItem;
            ChangeGold = data.ChangeGold;
            ChangeItem = data.ChangeItem;
        }
    }
}
