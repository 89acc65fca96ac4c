/*
 * Wraps an EquipBoxData row as an equipment box entry. Name and description are localized on every
 * read with the star count passed as the format argument. The icon sprite is fetched by path
 * through UISpriteManager each time Icon is read, not stored.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class EquipBoxInfo
    {
        public int EquipBoxId;
        public string NameTag;
        public string LocalName
        {
            get
            {
                return LocalizationHelper.FormatString(NameTag, Star.ToString());
            }
        }
        public string DesTag;
        public string LocalDes { get { return LocalizationHelper.FormatString(DesTag, Star.ToString()); } }
        public int Star;
        public int SuitId;
        public string IconPath;
        public Sprite Icon { get { return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(IconPath); } }

        public EquipBoxInfo(EquipBoxData data)
        {
            EquipBoxId = data.EquipBoxId;
            NameTag = data.NameTag;
            DesTag = data.DesTag;
            Star = data.Star;
            SuitId = data.SuitId;
            IconPath = data.IconPath;
        }
    }
}
