/*
 * Runs the adventure map's store popup. On Open it takes the passed store data, shows the player's
 * diamond count, fills one child shop item per store good and plays the opening tween. The close
 * and confirm buttons both ask for confirmation and then send the same adventure-discount purchase
 * request: the store's grid index, with -1 as the second argument. The add button requests the
 * diamond purchase page, and a Logic2UI listener keeps the diamond label current.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;
using System.Runtime.CompilerServices;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    [UIWindow("AdventureWindow/StorePopup", UIWindowType.Popup)]
    public class UIAdventureStorepopup : UIBaseWindow
    {
        GameObject _closeBtn;
        GameObject _comfirmBtn;
        Text _diamondRemainLabel;
        GameObject _diamondAddBtn;
        Transform _shopPanel;
        UIAdvShopItem[] _shopItemArray;
        UIAdventureStorepopupData _storeData;

        protected override void Init()
        {
            base.Init();
            // Caches the shop item components under the goods list found in LoadContent, so
            // RefreshUI can address them by position. Init therefore needs LoadContent to have run
            // first.
            _shopItemArray = UIUtil.SetComponentsInChildren<UIAdvShopItem>(_shopPanel);
            UIEventListener.Get(_closeBtn).OnClick =
                delegate (GameObject obj, PointerEventData data)
                {
                    var parms = new MessageBoxPopupData()
                    {
                        MessageType = MessageBoxType.白框双选适配高度,
                        Content = LocalizationHelper.FormatString("Local_CS_ZYY_121"),
                        OnConfirm = () =>
                        {
                            // Reads _storeData when the player confirms, not when the button is
                            // wired, so the request uses the data from the latest Open.
                            CS2GSHandler.ReqPurchaseAdventureDiscount(_storeData.GridIndex, -1);
                        }
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(parms);
                };


            UIEventListener.Get(_comfirmBtn).OnClick =
                delegate (GameObject obj, PointerEventData data)
                {
                    var parms = new MessageBoxPopupData()
                    {
                        MessageType = MessageBoxType.白框双选适配高度,
                        Content = LocalizationHelper.FormatString("Local_CS_ZYY_121"),
                        OnConfirm = () =>
                        {
                            CS2GSHandler.ReqPurchaseAdventureDiscount(_storeData.GridIndex, -1);
                        }
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(parms);
                };

            UIEventListener.Get(_diamondAddBtn).OnClick =
                delegate (GameObject obj, PointerEventData data)
                {
                    CS2GSHandler.ReqGetBuyDiamondPageData();
                };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "StoreBg/closeButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "StoreBg/comfirmButton").gameObject;
            _shopPanel = UIUtil.FindComponent<Transform>(transform, "StoreBg/content/goodsList");
            _diamondRemainLabel = UIUtil.FindComponent<Text>(transform, "StoreBg/diamondShow/diamondValue");
            _diamondAddBtn = UIUtil.FindComponent<Transform>(transform, "StoreBg/diamondShow/diamondAddButton").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The cast yields null for any other data type, and RefreshUI would then throw on its
            // first access to the store goods.
            _storeData = baseData as UIAdventureStorepopupData;
            RefreshUI();
            base.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        void RefreshUI()
        {
            _diamondRemainLabel.text = User.Me.Diamond.ToString();
            // The goods count drives the loop, so the panel must hold at least that many shop
            // items. With three goods, only items 0 to 2 are refreshed and any further items keep
            // their earlier content.
            for (var i = 0; i < _storeData.storeGoods.Length; i++)
            {
                _shopItemArray[i].RefreshUI(_storeData.storeGoods[i], _storeData.GridIndex);
            }
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
        {
            var msgId = eventArgs.MsgId;
            switch (msgId)
            {
                // Only the diamond refresh event is handled. It rereads the player's balance, so
                // the label follows purchases made while the popup is open.
                case (int)GameEvent.RefreshDia:
                    _diamondRemainLabel.text = User.Me.Diamond.ToString();
                    break;
                default:
                    break;
            }
        }
    }

}
