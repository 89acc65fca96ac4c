/*
 * Popup that lets the player add a description to a replay and send it to the world or guild chat
 * room, using the room keys given in ReplaySharePopupData. Open keeps the passed data, and
 * RefreshUI clears the input and shows the ticks from the data's two target flags. The two target
 * toggles behave like radio buttons: a click selects one and clears the other. Sharing validates
 * the text first, then sends the replay once for each selected room.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    //=======================UIWindow的逻辑模型数据分割线 ↓==========================
    public class ReplaySharePopupData : UIBaseData
    {
        /// <summary>
        /// Its shareText is overwritten on every share click that passes validation.
        /// </summary>
        public ReplayShareInfo replayInfo = new ReplayShareInfo();
        public string worldRoomKey;
        public string guildRoomKey;
        /// <summary>
        /// World is the default target, and isToGuild starts false.
        /// </summary>
        public bool isToWorld = true;
        public bool isToGuild;
    }

    /// <summary>
    /// uiloader放的路径
    /// </summary>
    [UIWindow("ReplaySharePopup/ReplaySharePopup", UIWindowType.Popup, 0)]
    public class UIReplaySharePopup : UIBaseWindow
    {
        // 对象
        private GameObject       _closeButton;
        private GameObject       _ShareButton;
        private InputField       _desInput;
        private Image            _toWorld;
        private Image            _tickToWorld;
        private Image            _toGuild;
        private Image            _tickToGuild;

        private ReplaySharePopupData _windowData;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _ShareButton = UIUtil.FindComponent<Transform>(transform, "bg/ShareButton").gameObject;
            _desInput    = UIUtil.FindComponent<InputField>(transform, "bg/desInput");
            _toWorld    = UIUtil.FindComponent<Image>(transform, "bg/toWorld");
            _tickToWorld = UIUtil.FindComponent<Image>(transform, "bg/toWorld/CheckmarkAll");
            _toGuild    = UIUtil.FindComponent<Image>(transform, "bg/toGuild");
            _tickToGuild = UIUtil.FindComponent<Image>(transform, "bg/toGuild/CheckmarkAll");
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            UIEventListener.Get(_ShareButton.gameObject).OnClick = On_ShareButton_Click;
            UIEventListener.Get(_toWorld.gameObject).OnClick = (a, b) =>
            {
                // Clicking the target that is already selected does nothing, so clicks can never
                // clear both flags.
                if(_windowData.isToWorld == true)
                {
                    return;
                }
                _windowData.isToWorld = true;
                _windowData.isToGuild = false;
                _tickToWorld.gameObject.SetActive(true);
                _tickToGuild.gameObject.SetActive(false);
            };
            UIEventListener.Get(_toGuild.gameObject).OnClick = (a, b) =>
            {
                if (_windowData.isToGuild == true)
                {
                    return;
                }
                // Guild can be chosen only when the user has guild data; otherwise a message is
                // shown and both flags keep their values.
                if (User.Me.MyGuildData == null)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_170"));
                    return;
                }
                _windowData.isToWorld = false;
                _windowData.isToGuild = true;
                _tickToWorld.gameObject.SetActive(false);
                _tickToGuild.gameObject.SetActive(true);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Every handler reads _windowData, so callers must pass a ReplaySharePopupData; the as
            // cast yields null for any other type.
            _windowData = baseData as ReplaySharePopupData;
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            RefreshUI();
        }
        
        private void RefreshUI()
        {
            // The input is cleared on each open, so a description typed earlier is not resent.
            _desInput.text = "";
            _tickToGuild.gameObject.SetActive(_windowData.isToGuild);
            _tickToWorld.gameObject.SetActive(_windowData.isToWorld);
        }
        
        private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIReplaySharePopup>();
        }

        private void On_ShareButton_Click(GameObject obj, PointerEventData eventData)
        {
            // An empty description falls back to a localized default text. A non-empty one that
            // contains a forbidden word stops the share and leaves shareText unchanged.
            if(_desInput.text == "")
            {
                _windowData.replayInfo.shareText = LocalizationHelper.FormatString("Local_Static_UI_519");
            }
            else
            {
                if (HUSingleton<UserNameManager>.Instance.IsNameContainForbiddenWord(_desInput.text))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_49"));
                    return;
                }
                else
                {
                    _windowData.replayInfo.shareText = _desInput.text;
                }
            }
            // Both flags can be false only if the data passed to Open had them that way, since the
            // toggles never clear both.
            if (!_windowData.isToWorld && !_windowData.isToGuild )
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_171"));
                return;
            }
            // These checks are separate ifs, so data with both flags set would send the replay to
            // both rooms.
            if (_windowData.isToWorld)
            {
                // The popup is not closed here after sending.
                CS2GSHandler.ReqSendReplayShareMessage(_windowData.replayInfo, _windowData.worldRoomKey);
            }
            if (_windowData.isToGuild)
            {
                CS2GSHandler.ReqSendReplayShareMessage(_windowData.replayInfo, _windowData.guildRoomKey);
            }
        }
    }
}
