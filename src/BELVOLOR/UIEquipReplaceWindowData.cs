/*
 * Holds the inputs an equipment replace window opens with: the current and chosen items, slot
 * type, owning hero and candidate list.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIEquipReplaceWindowData : UIBaseData
    {
        public EquipInfo OriginEquip;
        public EquipInfo ChosenEquip;       //选中的替换装备
        public EquipType EType;     //装备类别
        public HeroInfo HeroOwner;
        public List<EquipInfo> AvailableEquipList;
    }
}
