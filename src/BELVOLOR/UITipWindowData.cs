/*
 * Input for UITipWindow: tipType selects the tip to show and, for most kinds, the single payload
 * field passed to its script; other fields are ignored. When isSetPos is true, which is the
 * default, the tip is placed at btnPos plus posDelt in x and y.
 */
namespace BELVOLOR
{
    using MMLib.UI;
    using UnityEngine;

    public class UITipWindowData : UIBaseData
    {
        public TipType tipType;
        public Vector3 btnPos;
        public Vector2 posDelt;
        public HeroCountryType countryTypeData;
        public HeroMajorType majorTipData;
        public AtkType attackTypeTipData;
        public SkillDetailData skillTipData;
        public EquipInfo equipInfo;
        public UIFragTipData fragData;
        public ItemInfo itemInfo;
        public SpecialityInfo SpecInfo;
        public HaloInfo haloInfo;
        public UIBoxTipData boxTipData;
        public FortressRelicInfo relicInfo;
        public FortressItemInfo usedItemInfo;
        /// <summary>
        /// Its showCondition decides whether the bag summon tip or the pet fragment detail panel
        /// shows the box.
        /// </summary>
        public UIPetBoxTipData petBoxInfo;
        public PetHaloInfo petHaloInfo;
        public PetTalentInfo petTalentInfo;
        public PetInfo petInfo;
        public PetFragInfo petFragInfo;
        public UICommonGoodTipData commonGoodTipData;
        public bool isSetPos = true;
    }
}
