/*
 * Popup for choosing the player's first name. The random button fills the field with a generated
 * name. The confirm button checks the text and, if it passes, sets the first-name flag on the
 * blackboard and sends the name request with the text.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("DialogPopup/FirstSetNamePopup", UIWindowType.Popup, 0, false)] //DialogPopup/FirstSetNamePopup
    public class UIFirstSetNamePopup : UIBaseWindow
    {
        InputField _InputField;
        Image _randomButton;
        Button _checkButton;

        protected override void LoadContent()
        {
            _InputField = UIUtil.FindComponent<InputField>(transform, "textBg/InputField");
            _randomButton = UIUtil.FindComponent<Image>(transform, "textBg/randomButton");
            _checkButton = UIUtil.FindComponent<Button>(transform, "textBg/checkButton");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        private void RegisterButtonEvents()
        {
            UIEventListener.Get(_randomButton.gameObject).OnClick = (a, b) =>
            {
                _InputField.text = HUSingleton<UserNameManager>.Instance.GenerateARandomName();
            };

            UIEventListener.Get(_checkButton.gameObject).OnClick = (a, b) =>
            {
                // Names that contain a forbidden word or measure over 16 by the name manager's own
                // length function share one message; the empty check comes after, so empty text
                // must pass this test first.
                if (HUSingleton<UserNameManager>.Instance.IsNameContainForbiddenWord(_InputField.text) || HUSingleton<UserNameManager>.Instance.Text_Length(_InputField.text) > 16)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_49"));
                    return;
                }
                if (_InputField.text == string.Empty)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_166"));
                    return;
                }
                // The flag is set only after both checks pass, just before the request goes out.
                GS2CSHandler.BlackBoard.WriteInt("IsFirstSetName", 1);
                CS2GSHandler.ReqSetUserName(_InputField.text, true);
            };
        }

        public override void Open(UIBaseData data)
        {
            base.Open(data);


        }
    }
}
