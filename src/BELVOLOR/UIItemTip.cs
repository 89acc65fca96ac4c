/*
 * Fills an item tooltip with the item's icon, name, description and source text. The child widgets
 * are looked up once, on the first RefreshUI call, and later calls only reassign the sprite and
 * texts.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIItemTip : DecorateMono
    {
        private Image _itemIcon;
        private Text _itemName;
        private Text _itemDes;
        private Text _itemSource;

        private bool _isInit = false;
        private ItemInfo _itemInfo;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _itemIcon = UIUtil.FindComponent<Image>(transform, "itemPre");
            _itemName = UIUtil.FindComponent<Text>(transform, "itemName");
            _itemDes = UIUtil.FindComponent<Text>(transform, "itemDes");
            _itemSource = UIUtil.FindComponent<Text>(transform, "itemSource");
        }

        public void RefreshUI(ItemInfo iteminfo)
        {
            // Widgets are bound on first use, so RefreshUI can be the first call made on this
            // component.
            if (!_isInit) Init();

            _itemInfo = iteminfo;

            _itemIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(_itemInfo.IconPath);
            _itemName.text = _itemInfo.LocalName;
            _itemDes.text = _itemInfo.LocalDes;
            // The source line is a localized format string with LocalSource inserted as its
            // argument.
            _itemSource.text = LocalizationHelper.FormatString("Local_CS_Hypnus_39", _itemInfo.LocalSource);
        }
    }
}
