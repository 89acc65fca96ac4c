/*
 * Holds the message args that ask for the material choose page (message 21, with the slot's
 * star-up info and matID) and the data handed to the star-up popup: current equipment, next
 * equipment and a material ID list.
 */
using MMLib;
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class OpenEquipStarUpMaterialChoosePageEventArgs : MMMessageEventArgs
    {
        public EquipStarUpInfo EquipStarUpInfo;

        public int matID;
        
        public OpenEquipStarUpMaterialChoosePageEventArgs(int msgId, EquipStarUpInfo info, int matID) : base(msgId, "UI2UI")
        {
            this.matID = matID;
            EquipStarUpInfo = info;
        }
    }

    public class EquipStarUpPopupData : UIBaseData
    {
        public EquipInfo thisEquip;
        public EquipInfo nextEquip;

        public List<int> materialList1 = new List<int>();
    }
}
