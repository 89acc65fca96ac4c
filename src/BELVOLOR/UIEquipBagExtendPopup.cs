/*
 * Shows the equipment bag extension popup. RefreshUI decides the content: when all cards are
 * owned, only a message is shown and cancel and goto stay hidden. Otherwise both buttons appear
 * and the message is formatted with cardListStr. Goto leads the player to the activity window on a
 * preset tab.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIEquipBagExtendPopupData : UIBaseData
    {
        /// <summary>
        /// Text inserted into the message when not all cards are owned; it is not used otherwise.
        /// </summary>
        public string cardListStr;
        public bool isGotAllCard;
    }
    
    [UIWindow("BagWindow/EquipExtendPopup", UIWindowType.Popup)]
    public class UIEquipBagExtendPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _cancelBtn;
        private GameObject _gotoBtn;
        private Text _showMes;
        private UIEquipBagExtendPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = delegate { DQWindowManager.Instance.CloseWindow<UIEquipBagExtendPopup>(); };
            UIEventListener.Get(_cancelBtn).OnClick = delegate { DQWindowManager.Instance.CloseWindow<UIEquipBagExtendPopup>(); };
            // Goto closes this popup, stores a tab description under "ActivityGoToTab" on the
            // blackboard, closes UIActivityPopup and requests main activity page data. The
            // blackboard entry is written before the request is sent.
            UIEventListener.Get(_gotoBtn).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIEquipBagExtendPopup>();
                var uiActivityData = new UIActivityTabData();
                uiActivityData.tabName = LocalizationHelper.FormatString("Local_CS_ZYY_105");
                uiActivityData.activityId = -1;
                uiActivityData.newCount = 1;
                uiActivityData.modleType = 2;
                GS2CSHandler.BlackBoard.WriteInfo("ActivityGoToTab", uiActivityData);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                CS2GSHandler.ReqMainActivityPageData();
            };
        }
        
        
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "Bg/cancelButton").gameObject;
            _gotoBtn = UIUtil.FindComponent<Transform>(transform, "Bg/comfirmButton").gameObject;
            _showMes = UIUtil.FindComponent<Text>(transform, "Bg/content/des");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIEquipBagExtendPopupData;
            RefreshUI();
        }


        private void RefreshUI()
        {
            // Both buttons are hidden again on every refresh, so a popup reopened with
            // isGotAllCard true does not keep them from an earlier opening; the close button
            // remains as the way out.
            _cancelBtn.SetActive(false);
            _gotoBtn.SetActive(false);
            
            if (_uiData.isGotAllCard)
            {
                _showMes.text = LocalizationHelper.FormatString("Local_CS_ZYY_150");
            }
            else
            {
                _cancelBtn.SetActive(true);
                _gotoBtn.SetActive(true);

                _showMes.text = LocalizationHelper.FormatString("Local_CS_ZYY_149", _uiData.cardListStr);
            }
        }
    }
}
