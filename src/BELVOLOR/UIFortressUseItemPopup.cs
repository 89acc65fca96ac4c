/*
 * Popup for a single fortress item. It shows the item's icon, name and description, and its
 * buttons either discard the item or use it according to its effect type. Every request turns the
 * item's ItemID into a slot position through the shared UIFortressWindowData.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Gamelogic;

namespace BELVOLOR
{
    [UIWindow("FortressWindow/FortressUseItemPopup", UIWindowType.Popup)]
    public class UIFortressUseItemPopup : UIBaseWindow
    {
        UIUseItemPopupData _uiData;
        GameObject _closeBtn;
        Text _itemName;
        Text _itemDes;
        GameObject _discardBtn;
        GameObject _useBtn;
        Image _itemIcon;
        /// <summary>
        /// RefreshUI runs before the opening tween, so the popup already shows the item when it
        /// appears.
        /// </summary>
        public override void Open (UIBaseData baseData)
        {
            base.Open (baseData);
            _uiData = baseData as UIUseItemPopupData;
            RefreshUI ();
            GetComponent<UITweenAnimationController> ().PlayTweenAnimation (1);
        }
       
        protected override void Init ()
        {
            base.Init ();

            UIEventListener.Get (_closeBtn).OnClick = (x,y) => {
                DQWindowManager.Instance.CloseWindow<UIFortressUseItemPopup> ();
            };

            UIEventListener.Get (_discardBtn).OnClick = DiscardItem;
            UIEventListener.Get (_useBtn).OnClick = UseItem;
        }

        protected override void LoadContent ()
        {
            _closeBtn = UIUtil.FindComponent<Transform> (transform, "bg/closeBtn").gameObject;
            _itemName = UIUtil.FindComponent<Text> (transform, "bg/itemName");
            _itemDes = UIUtil.FindComponent<Text> (transform, "bg/itemDes");

            _discardBtn = UIUtil.FindComponent<Transform> (transform, "bg/discardBtn").gameObject;
            _useBtn = UIUtil.FindComponent<Transform> (transform, "bg/useBtn").gameObject;
            _itemIcon = UIUtil.FindComponent<Image> (transform, "bg/icon");
        }

        void RefreshUI ()
        {
            _itemIcon.sprite = UISpriteManager.Instance.GetSpriteByPath (_uiData.Item.ItemIconName);
            _itemName.text = _uiData.Item.LocalName;
            _itemDes.text = _uiData.Item.LocalDes;
        }

        /// <summary>
        /// Sends the item's slot position, looked up by ItemID in the shared run data. Unlike
        /// UseItem, it does not check for a null item.
        /// </summary>
        void DiscardItem (GameObject obj, PointerEventData eventData)
        {
            CS2GSHandler_Fortress.ReqDiscardFortressItem (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID (_uiData.Item.ItemID));
        }

        /// <summary>
        /// Returns when there is no item. An item used outside battle goes to
        /// HandleOutsideEffectItem, an item for the next battle sends the use request straight
        /// away, and an item for special occasions only shows a message. Any other effect type does
        /// nothing.
        /// </summary>
        void UseItem (GameObject obj, PointerEventData eventData)
        {
            if (_uiData.Item == null) {
                return;
            }

            switch (_uiData.Item.ClientEffectType) {
            case FortressItemInfo.EItemEffectType.战斗外日常使用类:
                HandleOutsideEffectItem ();
                break;
            case FortressItemInfo.EItemEffectType.下场战斗生效类:
                CS2GSHandler_Fortress.ReqUseFortressItem (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID (_uiData.Item.ItemID));
                break;
            case FortressItemInfo.EItemEffectType.特殊场合使用类:
                UIUtil.ShowShortMessage (LocalizationHelper.FormatString ("Local_CS_JG_246"));
                break;
            }
        }

        /// <summary>
        /// Item 1001 opens the relic chooser, item 2002 only asks for the revive cost, and every
        /// other item sends a plain use request with its slot position.
        /// </summary>
        void HandleOutsideEffectItem ()
        {
            switch (_uiData.Item.ItemID) {
            case 1001:
                FortressChooseRelicPopupUIData relicPopupData = new FortressChooseRelicPopupUIData ();
                // The lambda reads CurrentSelectedRelicId and _uiData when the player confirms, so
                // the request carries the relic chosen at that moment.
                relicPopupData.OnConfirm = () => {
                    CS2GSHandler_Fortress.ReqUseFortressItem (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID (_uiData.Item.ItemID), relicPopupData.CurrentSelectedRelicId);
                };
                relicPopupData.AllValidRelics = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressRelics;
                relicPopupData.MainDes = LocalizationHelper.FormatString ("Local_CS_JG_249", 1);
                DQWindowManager.Instance.OpenWindow<UIFortressChooseRelicPopup> (relicPopupData);
                break;
            case 2002:
                CS2GSHandler_Fortress.ReqCheckFortressReviveCost ();
                break;
            default:
                CS2GSHandler_Fortress.ReqUseFortressItem (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID (_uiData.Item.ItemID));
                break;
            }
        }
    }
}
