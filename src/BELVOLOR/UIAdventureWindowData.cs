/*
 * Plain field bag passed as window data, holding the adventure's status, heroes, map and cell
 * contents, cell item components, current pet, index, floor and group, stamina values and LeftSec.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class UIAdventureWindowData : UIBaseData
    {
        public int Status;
        public List<ReplayActorInfo> AdvHeroes;
        public AdvMapData MapData;
        public int[] CellData;
        public UIAdvCellItem[] CellItemCpts;
        public PetInfo CurrentPet;
        public int CurIndex;
        public int CurFloor;
        public int FloorGroupId;
        public int MaxStamina;
        public int CurStamina;
        public int LeftSec;
    }
}
