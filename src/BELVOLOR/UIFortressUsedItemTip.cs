/*
 * Shows one fortress item. The first RefreshUI caches the icon, name and description under "item";
 * each call then stores the FortressItemInfo and fills the widgets from it.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressUsedItemTip : DecorateMono
    {
        private Image icon;
        private Text nameLabel;
        private Text desLabel;
        
        private bool _isInit = false;
        /// <summary>
        /// Kept from the latest RefreshUI and read only within that call.
        /// </summary>
        private FortressItemInfo _itemInfo;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "item/icon");
            nameLabel = UIUtil.FindComponent<Text>(transform, "item/name");
            desLabel = UIUtil.FindComponent<Text>(transform, "item/des");
        }

        public void RefreshUI(FortressItemInfo info)
        {
            if(!_isInit)
                Init();
            _itemInfo = info;
            // ItemIconName is used as a sprite path for UISpriteManager.
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_itemInfo.ItemIconName);
            nameLabel.text = _itemInfo.LocalName;
            desLabel.text = _itemInfo.LocalDes;
        }
    }
}
