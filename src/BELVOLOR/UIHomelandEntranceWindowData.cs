/*
 * Holds the unlock levels for the pet, mine and goddess entries as window data.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIHomelandEntranceWindowData : UIBaseData
    {
        public int PetUnlockLevel;
        public int MineUnlockLevel;  
        public int GoddessUnlockLevel;
    }
}
