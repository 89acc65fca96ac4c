/*
 * Read-only views of hero engraving config. Each level holds up to five attribute type/value pairs
 * copied from its data record, with raw ints cast to BonusAttriType. GetAttriList drops the empty
 * slots for display, and HeroEngravingCostInfo holds the gold and item cost of each level.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class HeroEngravingInfo
    {
        public int Level { get; private set; }
        public BonusAttriType AttriType1 { get; private set; }
        public float AttriValue1 { get; private set; }
        public BonusAttriType AttriType2 { get; private set; }
        public float AttriValue2 { get; private set; }
        public BonusAttriType AttriType3 { get; private set; }
        public float AttriValue3 { get; private set; }
        public BonusAttriType AttriType4 { get; private set; }
        public float AttriValue4 { get; private set; }
        public BonusAttriType AttriType5 { get; private set; }
        public float AttriValue5 { get; private set; }

        public HeroEngravingInfo(HeroEngravingData data)
        {
            Level = data.Level;
            // The cast does not validate, so an int with no matching enum member is stored
            // unchanged.
            AttriType1 = (BonusAttriType)data.AttriType1;
            AttriValue1 = data.AttriValue1;
            AttriType2 = (BonusAttriType)data.AttriType2;
            AttriValue2 = data.AttriValue2;
            AttriType3 = (BonusAttriType)data.AttriType3;
            AttriValue3 = data.AttriValue3;
            AttriType4 = (BonusAttriType)data.AttriType4;
            AttriValue4 = data.AttriValue4;
            AttriType5 = (BonusAttriType)data.AttriType5;
            AttriValue5 = data.AttriValue5;
        }

        /// <summary>
        /// 用作显示的属性信息列表
        /// </summary>
        /// <returns></returns>
        public List<ArtiItem> GetAttriList()
        {
            // Slots marked as none are skipped and slot order 1 to 5 is kept, so a level with
            // every slot none returns an empty list rather than null.
            List<ArtiItem> retList = new List<ArtiItem>();
            if (AttriType1 != BonusAttriType.无)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType1;
                item.attriValue = AttriValue1;
                retList.Add(item);
            }
            if (AttriType2 != BonusAttriType.无)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType2;
                item.attriValue = AttriValue2;
                retList.Add(item);
            }
            if (AttriType3 != BonusAttriType.无)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType3;
                item.attriValue = AttriValue3;
                retList.Add(item);
            }
            if (AttriType4 != BonusAttriType.无)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType4;
                item.attriValue = AttriValue4;
                retList.Add(item);
            }
            if (AttriType5 != BonusAttriType.无)
            {
                ArtiItem item = new ArtiItem();
                item.attriType = AttriType5;
                item.attriValue = AttriValue5;
                retList.Add(item);
            }
            return retList;
        }
    }

    /// <summary>
    /// The cost of a single engraving level, copied field by field from its data record.
    /// </summary>
    public class HeroEngravingCostInfo
    {
        public int Level { get; private set; }
        public int LvlupGold { get; private set; }
        public int LvlupItem { get; private set; }
        
        public HeroEngravingCostInfo(HeroEngravingCostData data)
        {
            Level = data.Level;
            LvlupGold = data.LvlupGold;
            LvlupItem = data.LvlupItem;
        }
    }
}
