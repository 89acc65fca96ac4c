/*
 * Holds the equipment conversion popup's state: the selected type, starting at Weapon, two second
 * counters, the equipment being converted and the list rows.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipConvertPopupData : UIBaseData
    {
        public EquipType currentSelectType = EquipType.Weapon;
        public int RemainSecs = 0, TimeLimit;
        public EquipConvertInfo currentConvertEquip;
        public List<ChooseConvertEquipItemLoopData> loopDatas = new List<ChooseConvertEquipItemLoopData>();

    }
}
