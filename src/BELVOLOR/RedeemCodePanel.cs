/*
 * Redeem-code panel: on the first refresh it finds its input field and two buttons under its own
 * transform and wires their clicks. The confirm button sends the typed code to the server unless
 * the field is empty, and the close button only hides the panel. RefreshUI has to be called before
 * the panel is used, because it does the lazy setup and clears any earlier code.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class RedeemCodePanel : DecorateMono
    {
        /// <summary>
        /// 兑换码输入框
        /// </summary>
        private InputField _codeInput;
        /// <summary>
        /// 兑换按钮
        /// </summary>
        private GameObject _exchangeBtn;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private GameObject _closeBtn;

        private bool _isInit = false;

        private void Init()
        {
            LoadContent();

            //Button Event
            UIEventListener.Get(_exchangeBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b) {
                MMLogger.Log("兑换码：" + _codeInput.text);
                // Empty text sends nothing, but text made only of spaces is still sent.
                if (!(_codeInput.text == "")) {
                    CS2GSHandler.ReqRedeemCodeReward(_codeInput.text);
                }
            };
            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b) {
                transform.gameObject.SetActive(false);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _codeInput = UIUtil.FindComponent<InputField>(transform, "content/redeemCodeInput");
            _exchangeBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "closeButton").gameObject;
        }

        public void RefreshUI()
        {
            if (!_isInit) {
                Init();
            }
            _codeInput.text = "";
        }
    }
}
