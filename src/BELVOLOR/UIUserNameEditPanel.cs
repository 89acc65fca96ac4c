/*
 * Lets the player type a new character name, checks it locally, sends it to the game server and
 * goes back to the sibling UserInfoPanel. RefreshNameEditUI is the entry point: its first call
 * runs Init, which finds the child widgets and wires the close and confirm buttons, so neither
 * button works until the panel has been refreshed once. Both buttons leave the same way, by
 * showing UserInfoPanel and hiding this panel.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///  角色名字修改UI
    /// </summary>
    public class UIUserNameEditPanel : DecorateMono
    {
        private GameObject _closeButton;
        private Text _inputUserName;
        private Text _userName;
        private GameObject _confirmBtn;
        private Text _changeNameCost;
        private GameObject _UserInfoPanel;

        private bool _isInit;


        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_closeButton).OnClick = delegate
            {
                _UserInfoPanel.SetActive(true);
                gameObject.SetActive(false);
            };

            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                var HW = HUSingleton<UserNameManager>.Instance;
                // A name with a forbidden word or a Text_Length above 16 is rejected before the
                // empty check, so an empty name passes through both checks first; each failure
                // shows a short message and keeps the panel open.
                if (HW.IsNameContainForbiddenWord(_inputUserName.text) || HW.Text_Length(_inputUserName.text)>16)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_49"));
                    return;
                }
                else if (_inputUserName.text == string.Empty)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_166"));
                    return;
                }

                // The panel closes right after sending, without waiting for the server's reply.
                CS2GSHandler.ReqSetUserName(_inputUserName.text, false);

                _UserInfoPanel.SetActive(true);
                gameObject.SetActive(false);
            };

            _isInit = true;
        }

        private void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "content/confirmButton").gameObject;
            // The current name is shown as the input field's placeholder, while the typed text is
            // read from the userName child.
            _userName = UIUtil.FindComponent<Text>(transform, "content/userNameEditInputField/Placeholder");
            _inputUserName = UIUtil.FindComponent<Text>(transform, "content/userNameEditInputField/userName");
            _changeNameCost = UIUtil.FindComponent<Text>(_confirmBtn.transform, "changeNameCost/value");
            _UserInfoPanel = UIUtil.FindComponent<Transform>(transform.parent.transform, "UserInfoPanel").gameObject;
        }

        /// <summary>
        /// 刷新修改名字界面UI
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="changeNameCost">改名需要的钻石数量</param>
        public void RefreshNameEditUI(string userName, int changeNameCost)
        {
            if (!_isInit)
                Init();
            _userName.text = userName;
            _changeNameCost.text = changeNameCost.ToString();
        }
    }
}
