/*
 * Fills the fortress shop popup's fixed item slots from a goods list, shows the refresh button
 * only while the player holds item 1002, and asks for confirmation before leaving the node. Buying
 * a good or using an item raises a Fortress_L2U logic message, on which the popup redraws from its
 * stored data. OpenRefresh swaps in new data and redraws without replaying the open animation.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressShopPopupData : UIBaseData
    {
        public List<UIFortressShopGoodData> GoodDataList = new List<UIFortressShopGoodData>();
    }

    [UIWindow("FortressWindow/FortressShopPopup", UIWindowType.Popup, allowOpenRefresh: true, escCallbackType: 0, autoDestroy: true)]
    public class UIFortressShopPopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private UIFortressShopGoodItemUI[] _shopItems;
        private GameObject _refreshButton;
        private Text _itemCountLabel;
        private GameObject _leaveButton;
        private UIFortressShopPopupData _uiData;

        protected override void LoadContent()
        {
            _closeButton = transform.FindComponent<Transform>("bg/closeButton").gameObject;

            var itemBarTrans = transform.FindComponent<Transform>("bg/goodsBar");
            // The slot count is the number of item components under the goods bar; goods past that
            // count are not shown.
            _shopItems = itemBarTrans.SetComponentsInChildren<UIFortressShopGoodItemUI>();

            _refreshButton = transform.FindComponent<Transform>("bg/bottomBar/refreshButton").gameObject;
            _itemCountLabel = transform.FindComponent<Text>("bg/bottomBar/refreshButton/itemCountLabel");

            _leaveButton = transform.FindComponent<Transform>("bg/bottomBar/leaveButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            _closeButton.gameObject.Get().OnClick = On_closeButton_Click;
            _refreshButton.gameObject.Get().OnClick = On_refreshButton_Click;
            _leaveButton.gameObject.Get().OnClick = On_leaveButton_Click;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIFortressShopPopupData;
            RefreshWindowUI();
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        public override void OpenRefresh(UIBaseData baseData)
        {
            _uiData = baseData as UIFortressShopPopupData;
            RefreshWindowUI();
        }

        private void RefreshWindowUI()
        {
            for (int i = 0; i < _shopItems.Length; i++)
            {
                // Example: with 6 slots and 4 goods, slots 0 to 3 show goods and slots 4 and 5 are
                // hidden.
                if(i < _uiData.GoodDataList.Count)
                {
                    _shopItems[i].gameObject.SetActive(true);
                    _shopItems[i].RefreshUI(_uiData.GoodDataList[i]);
                }
                else
                {
                    _shopItems[i].gameObject.SetActive(false);
                }
            }

            int itemCount = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemNumByID(1002);
            // A count of zero or less hides the refresh button, so its label is only set while it
            // is visible.
            if(itemCount <= 0)
            {
                _refreshButton.gameObject.SetActive(false);
            }
            else
            {
                _refreshButton.gameObject.SetActive(true);
                _itemCountLabel.text = itemCount.ToString();
            }
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Fortress_L2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Fortress_L2U");
        }

        private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIFortressShopPopup>();
        }

        private void On_refreshButton_Click(GameObject obj, PointerEventData eventData)
        {
            // The request carries the position of item 1002 in the player's items, not its id.
            CS2GSHandler_Fortress.ReqUseFortressItem(UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID(1002));
        }

        private void On_leaveButton_Click(GameObject obj, PointerEventData eventData)
        {
            var mesPopupData = new FortressMessagePopupData();
            mesPopupData.Mode = 2;
            mesPopupData.Content = LocalizationHelper.FormatString("Local_CS_JG_233");
            // Leaving is sent only when the player confirms in the message popup.
            mesPopupData.OnConfirm = CS2GSHandler_Fortress.ReqLeaveCurrentNode;

            DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(mesPopupData);
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                // Both cases redraw from the stored _uiData and the current item count; nothing
                // new is fetched here.
                case (int)FortressLogicMessage.LM_OnBuyGood:
                    RefreshWindowUI();
                    break;
                case (int)FortressLogicMessage.LM_OnUseFortressItem:
                    RefreshWindowUI();
                    break;
            }
        }
    }
}
