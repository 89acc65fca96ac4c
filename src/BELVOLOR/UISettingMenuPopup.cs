/*
 * Settings menu popup with close, sound, mail, log and account-bind buttons. LoadContent finds the
 * buttons and attaches a NewNumHelper to the mail button's newBg child, and Init registers the
 * clicks. Open sets the unread-mail badge from the unReceivedMail blackboard value (0 if absent)
 * and shows the bind button only for guest accounts. Both are refreshed later: the badge on
 * RECEIVE_MAIL_RPC_DATA, and the bind button through the SDK's OnBindSuccess callback.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("SettingMenuPopup/SettingMenuPopup", uiWindowType: UIWindowType.Popup, layer: 0, canNavigateBack: false)]
    public class UISettingMenuPopup : UIBaseWindow
    {
        private Button _closeButton;
        private Button _soundButton;
        private Button _mailBoxButton;
        private Button _bindUserButton;

        /// <summary>
        /// Badge on the mail button that shows the unreceived mail count.
        /// </summary>
        private NewNumHelper _mailNewNum;
        private Button _logButton;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(this.transform, "bg/closeButton");
            _soundButton = UIUtil.FindComponent<Button>(this.transform, "bg/detailBar/soundButton");
            _mailBoxButton = UIUtil.FindComponent<Button>(this.transform, "bg/detailBar/mailBoxButton");
            _mailNewNum = UIUtil.SetComponent<NewNumHelper>(_mailBoxButton.transform, "newBg");
            
            _logButton = UIUtil.FindComponent<Button>(this.transform, "bg/detailBar/logButton");

            _bindUserButton = UIUtil.FindComponent<Button>(this.transform, "bg/detailBar/bindUserButton");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage,"NewLogic2UI");
            // Plain assignment replaces any callback already set on the SDK manager;
            // RemoveEventListener sets it back to null.
            HUSingleton<MMSDKManager>.Instance.OnBindSuccess = OnBindSuccess;
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage,"NewLogic2UI");
            HUSingleton<MMSDKManager>.Instance.OnBindSuccess = null;
        }

        private void RegisterButtonEvents()
        {
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UISettingMenuPopup>();
            };
            UIEventListener.Get(_logButton.gameObject).OnClick = (go, data) =>
            {
            };
            UIEventListener.Get(_soundButton.gameObject).OnClick = (go, data) =>
            {
                // This popup closes before the sound control popup opens.
                DQWindowManager.Instance.CloseWindow<UISettingMenuPopup>();
                DQWindowManager.Instance.OpenWindow<UISoundControlPopup>();
            };
            UIEventListener.Get(_mailBoxButton.gameObject).OnClick = (go, data) =>
            {
                // Only requests the mail data; the badge updates when RECEIVE_MAIL_RPC_DATA
                // arrives.
                CS2GSHandler.ReqGetAllMailData();
            };
            UIEventListener.Get(_bindUserButton.gameObject).OnClick = (go, data) =>
            {
                // Binding starts only for guest accounts, matching the visibility rule set in
                // Open.
                if (MMSDKManager.Instance.IsGuest())
                {
                    MMSDKManager.Instance.Bind();
                }
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation();
            // Defaults to 0 when the blackboard has no unReceivedMail entry.
            _mailNewNum.SetNum(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedMail", 0));
            _bindUserButton.gameObject.SetActive(MMSDKManager.Instance.IsGuest());
        }
        
        private void HandleNewLogic2UIMessage(object sender,MMMessageEventArgs e)
        {
            var code = e.MsgId;
            switch(code)
            {
                case MSG_NL_2_UI.RECEIVE_MAIL_RPC_DATA:
                    _mailNewNum.SetNum(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedMail", 0));
                    break;
            }
        }

        /// <summary>
        /// Rechecks guest status after a bind, so the button hides once the account is no longer a
        /// guest.
        /// </summary>
        private void OnBindSuccess(string userID)
        {
            _bindUserButton.gameObject.SetActive(MMSDKManager.Instance.IsGuest());
        }
    }
}
