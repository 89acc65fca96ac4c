/*
 * Wraps one hang-up box config row, copying its fields and casting the reward type integer to
 * HangUpBoxType.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class HangUpBoxInfo
    {
        #region core data
        public int BoxId;
        public string NameTag;
        public string RefName;
        public string DesTag;
        public string RefDes;
        public string IconPath;
        public int HangUpTime;
        public HangUpBoxType RewardTypeEnum;
        #endregion

        #region derivative data
        /// <summary>
        /// These derived values are not cached: each read repeats the sprite lookup by IconPath or
        /// the localization of the tag.
        /// </summary>
        public Sprite Icon => MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(IconPath);

        public string LocalName => LocalizationHelper.FormatString(NameTag);

        public string LocalDes => LocalizationHelper.FormatString(DesTag);
        #endregion

        public HangUpBoxInfo(HangUpBoxData data)
        {
            BoxId = data.BoxId;
            NameTag = data.NameTag;
            RefName = data.RefName;
            DesTag = data.DesTag;
            RefDes = data.RefDes;
            IconPath = data.IconPath;
            HangUpTime = data.HangUpTime;
            RewardTypeEnum = (HangUpBoxType)data.RewardTypeEnum;
        }
    }
}
