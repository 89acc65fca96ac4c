/*
 * Handles a redeem-code input. The first RefreshUI finds the input field and button and wires the
 * click. Each click logs the entered code and sends a redeem request, but only for non-empty text.
 * Every RefreshUI clears the field.
 */
using Login;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRedeemCodeItem : DecorateMono
    {
        private InputField _codeInput;
        private GameObject _exchangeBtn;
        private bool _isInit;
        void Init()
        {
            LoadContent();
            UIEventListener.Get(_exchangeBtn).OnClick = (go, eventData) =>
            {
                MMLogger.Log($"兑换码：{_codeInput.text}");
                // Only the empty string is skipped; text made of spaces is still sent.
                if (_codeInput.text != "")
                {
                    CS2GSHandler.ReqRedeemCodeReward(_codeInput.text);
                }
            };
            _isInit = true;
        }

        void LoadContent()
        {
            _codeInput = UIUtil.FindComponent<InputField>(transform, "codeField");
            _exchangeBtn = UIUtil.FindComponent<Transform>(transform, "exchangeButton").gameObject;
        }

        public void RefreshUI()
        {
            if (!_isInit)
                Init();
            
            // Runs on every refresh, so a reopened view starts blank.
            _codeInput.text = "";
        }
    }
}
