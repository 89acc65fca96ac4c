/*
 * Prompts for a name, keeps the last submitted value in PlayerPrefs under tempSDKName, and fills
 * it back in on open. Submitting stores the text and then calls CS2LSHandler.RequestDistrictList
 * with it.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

namespace BELVOLOR
{
    [UIWindow("SDKLoginPopup/SDKLoginPopup",UIWindowType.Popup)]
    public class UISDKLoginPopup : UIBaseWindow
    {
        private InputField _input;
        private GameObject _submitBtn;

        protected override void LoadContent()
        {
            _input = UIUtil.FindComponent<InputField>(transform, "bg/middleBg/InputField");
            _submitBtn = UIUtil.FindComponent<Transform>(transform, "bg/checkButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_submitBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                // The text is saved before the request is made, so the next open shows it whatever
                // the request does.
                PlayerPrefs.SetString("tempSDKName", _input.text);
                CS2LSHandler.RequestDistrictList(_input.text);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The HasKey check leaves the field's current text in place when nothing has been
            // saved yet.
            if (PlayerPrefs.HasKey("tempSDKName"))
            {
                _input.text = PlayerPrefs.GetString("tempSDKName");
            }
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(0);
        }
    }
}
