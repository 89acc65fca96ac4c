using MMLib.UI;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 背包界面数据
    /// </summary>
    public class UIBagWindowData : UIBaseData
    {
        /// <summary>
        /// 装备数据
        /// </summary>
        public List<EquipInfo> EquipList = null;
        /// <summary>
        /// 道具数据
        /// </summary>
        public List<UIBagItemData> ItemData = null;
        /// <summary>
        /// 碎片数据
        /// </summary>
        public Dictionary<int, int> FragData = null;
        /// <summary>
        /// 宠物碎片数据
        /// </summary>
        public Dictionary<int, int> PetFragData = null;
        /// <summary>
        /// 套装数据
        /// </summary>
        public List<UISuitSelectItemData> suitSelectItemList = null;
        /// <summary>
        /// 装备ItemLoopData列表
        /// </summary>
        public UIBagEquipItemLoopData[] BagEquipLoopData = null;
        /// <summary>
        /// 道具ItemLoopData列表
        /// </summary>
        public List<UIBagItemLoopData> BagItemLoopData = new List<UIBagItemLoopData>();
        /// <summary>
        /// 碎片ItemLoopData列表
        /// </summary>
        public List<UIBagFragItemLoopData> BagFragLoopData = new List<UIBagFragItemLoopData>();
        /// <summary>
        /// 选择套装ItemLoopData列表
        /// </summary>
        public List<UISuitSelectItemLoopData> SuitSelectLoopData = new List<UISuitSelectItemLoopData>();
        /// <summary>
        /// 宠物碎片ItemLoopData列表
        /// </summary>
        public List<UIBagPetFragItemLoopData> BagPetFragLoopData = new List<UIBagPetFragItemLoopData>();
        /// <summary>
        /// The active equipment filter. It has no initializer, so it starts as the enum's zero
        /// value and not as an explicit no-filter state.
        /// </summary>
        public EquipType CurrentFilterType;
        /// <summary>
        /// Starts at -1, which is outside the range of set IDs shown, so it reads as no set
        /// selected until a set is chosen.
        /// </summary>
        public int CurrentSuitID = -1;
    }
}
