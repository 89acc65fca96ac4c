/*
 * A popup for choosing a user name, either typed or generated at random. The check button rejects
 * names that contain a forbidden word or measure over 16 by Text_Length, then rejects empty input,
 * and otherwise sends a set-name request.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("SetUserNamePopup/SetUserNamePopup", type: UIWindowType.Popup)]
    public class UISetUserNamePopup : UIBaseWindow
    {
        private InputField _InputField;
        private Image _randomButton;
        private Button _checkButton;

        protected override void LoadContent()
        {
            _InputField = UIUtil.FindComponent<InputField>(transform, "bg/middleBg/InputField");
            _randomButton = UIUtil.FindComponent<Image>(transform, "bg/middleBg/randomButton");
            _checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        void RegisterButtonEvents()
        {
            UIEventListener.Get(_randomButton.gameObject).OnClick = (go, eventData) =>
            {
                // The generated name replaces whatever is in the field.
                _InputField.text = HUSingleton<UserNameManager>.Instance.GenerateARandomName();
            };

            UIEventListener.Get(_checkButton.gameObject).OnClick = (go, eventData) =>
            {
                // Forbidden words and length are checked first, so an empty string reaches the
                // empty-name message only if both of those checks pass.
                if (HUSingleton<UserNameManager>.Instance.IsNameContainForbiddenWord(_InputField.text) ||
                    HUSingleton<UserNameManager>.Instance.
                        Text_Length(_InputField.text) > 16)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_49"));
                }

                else if (_InputField.text == string.Empty)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_166"));
                }
                else
                {
                    // The popup is not closed here.
                    CS2GSHandler.ReqSetUserName(_InputField.text);
                }
            };
        }

        public override void Open(UIBaseData data)
        {
            base.Open(data);
        }
    }
}
