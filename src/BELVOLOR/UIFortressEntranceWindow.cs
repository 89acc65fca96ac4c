/*
 * Shows the fortress entry screen: a fortress button that stays locked until the player's stage
 * reaches an unlock stage, and a back button. LoadContent finds the button, its lock image and
 * label, and the back button, and Init then binds their click handlers. Open stores the window
 * data, then RefreshUI shows or hides the lock. The click handler and RefreshUI compare
 * User.Me.CurStageId with the same FortressUnlockLevel, so the visible lock and the click result
 * agree. Listeners for the UI2UI and Logic2UI channels are added and removed together, and both
 * handlers send every id to default.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    public class UIFortressEntranceWindowData:UIBaseData
    {
        /// <summary>
        /// Stage id the player must reach before the fortress button opens; it is compared with
        /// User.Me.CurStageId using a strict less-than.
        /// </summary>
        public int FortressUnlockLevel;
    }

    [UIWindow("FortressWindow/FortressEntranceWindow", UIWindowType.Normal)]
    public class UIFortressEntranceWindow : UIBaseWindow
    {
        GameObject _FortressButton;
        Image _fortressLock;
        Text _fortressLockLabel;

        GameObject _WarriorButton;
        Image _warriorLock;
        Text _warriorLockLabel;

        GameObject _AutoArenaButton;
        Image _autoArenaLock;
        Text _autoArenaLabel;

        GameObject _backButton;

        /// <summary>
        /// Set in Open and read by the fortress click handler and RefreshUI, so both depend on Open
        /// having run first.
        /// </summary>
        UIFortressEntranceWindowData _windowData;

        #region override 

        protected override void LoadContent()
        {

            _FortressButton = UIUtil.FindComponent<Transform>(transform, "content/bar/ExpeditionButton").gameObject;
            _fortressLock = UIUtil.FindComponent<Image>(transform, "content/bar/ExpeditionButton/lock");
            _fortressLockLabel = UIUtil.FindComponent<Text>(transform, "content/bar/ExpeditionButton/lock/label");

            _backButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/backButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            // Uses references that LoadContent set, so LoadContent must have run before Init.
            UIEventListener.Get(_FortressButton.gameObject).OnClick = On_FortressButton_Click;
            UIEventListener.Get(_backButton.gameObject).OnClick = On_backButton_Click;
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }
        private void On_FortressButton_Click(GameObject obj, PointerEventData eventData)
        {
            // The comparison is strict. With an unlock level of 30, stage 29 gets the localized
            // short message and stage 30 sends the fortress main data request.
            if(User.Me.CurStageId < _windowData.FortressUnlockLevel)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
            }else
            {
                CS2GSHandler_Fortress.ReqFortressMainData();
            }           
        }

        private void On_WarriorButton_Click(GameObject obj, PointerEventData eventData)
        {
        }
        private void On_AutoArenaButton_Click(GameObject obj, PointerEventData eventData)
        {
        }
        /// <summary>
        /// Bound to the back button in Init.
        /// </summary>
        private void On_backButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIFortressEntranceWindow>();
            DQWindowManager.Instance.OpenWindow<UICastleWindow>();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            if(baseData == null)
            {
                _windowData = new UIFortressEntranceWindowData();
                // When no data is passed, the unlock stage comes from CommonConfig for module
                // 堡垒突袭, so callers can open the window without building data.
                _windowData.FortressUnlockLevel = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.堡垒突袭);
            }
            else
            {
                _windowData = baseData as UIFortressEntranceWindowData;
            }

            RefreshUI();
        }


        #endregion

        #region business logic

        private void RefreshUI()
        {
            // The label names the unlock stage through StageManager and is filled whether or not
            // the lock is visible.
            _fortressLockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28",HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.FortressUnlockLevel).LocalName);
            if (User.Me.CurStageId < _windowData.FortressUnlockLevel)
            {
                _fortressLock.gameObject.SetActive(true);
            }
            else
            {
                _fortressLock.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Every message id falls to default, so nothing on this channel changes the window.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                default:
                    break;
            }
        }
        #endregion
    }
}
