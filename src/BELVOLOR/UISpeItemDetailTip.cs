/*
 * Shows an item's name, icon and description, plus a button that asks for the next tip page. The
 * button broadcasts a UISpeTip_NextPage message on the UI2UI channel and does not change pages
 * itself. The page switch is left to whichever listener handles that message.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using BELVOLOR;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISpeItemDetailTip : DecorateMono
    {
        private Text _itemName;
        private Image _icon;
        private Text _des;
        private GameObject _openBtn;

        private bool _isInit = false;

        private void Init()
        {
            LoadContent();

            // This handler is assigned once, in Init, which runs on the first refresh.
            UIEventListener.Get(_openBtn).OnClick = (a, b) =>
            {
                MMLogger.Log("打开获取特质页面");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UI2UIMessageIds.UISpeTip_NextPage, "UI2UI");
            };

            _isInit = true;
        }

        private void LoadContent()
        {
            _itemName = UIUtil.FindComponent<Text>(transform, "itemName");
            _icon = UIUtil.FindComponent<Image>(transform, "itemPre");
            _des = UIUtil.FindComponent<Text>(transform, "itemDes");
            _openBtn = UIUtil.FindComponent<Transform>(transform, "openButton").gameObject;
        }

        public void RefreshUI(ItemInfo itemData)
        {
            if (!_isInit) Init();

            _itemName.text = itemData.LocalName;
            _icon.sprite = UISpriteManager.Instance.GetSpriteByPath(itemData.IconPath);
            _des.text = itemData.LocalDes;
        }
    }
}
