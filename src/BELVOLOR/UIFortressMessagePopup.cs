/*
 * Shows a fortress message box with a text and one or two buttons. Open stores the
 * FortressMessagePopupData, wires the buttons through RefreshUI and then plays the tween, so
 * LoadContent must already have found the buttons and the text. Mode 1 hides the cancel button;
 * any other mode shows both. A button without a callback just closes the popup. A supplied
 * callback replaces that close handler, so the popup stays open unless the callback itself closes
 * it.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Mode 1 gives a confirm-only box. Any other value also shows cancel. OnConfirm and OnCancel
    /// may be null, which means close on click.
    /// </summary>
    public class FortressMessagePopupData : UIBaseData
    {
        public int Mode;
        public string Content;
        public System.Action OnConfirm;
        public System.Action OnCancel;
    }

    [UIWindow("FortressWindow/FortressMessageBoxPopup", UIWindowType.Popup)]
    public class UIFortressMessagePopup : UIBaseWindow
    {
        #region OriValue
        private GameObject _confirmBtn;
        private GameObject _cancelBtn;
        private Text _content;
        private FortressMessagePopupData _uiData;
        #endregion

        #region Unity
        protected override void LoadContent()
        {
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/btnPanel/confirmBtn").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "bg/btnPanel/cancelBtn").gameObject;
            _content = UIUtil.FindComponent<Text>(transform, "bg/text");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a FortressMessagePopupData. Otherwise the as cast yields null, and
            // RefreshUI reads it without a check.
            this._uiData = baseData as FortressMessagePopupData;
            this.RefreshUI();

            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        /// <summary>
        /// The signature matches the UIEventListener click delegate, so the method can be assigned
        /// directly as a button's OnClick.
        /// </summary>
        private void CloseWindow(GameObject obj, PointerEventData data)
        {
            DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
        }

        public void RefreshUI()
        {
            _content.text = _uiData.Content;

            if (_uiData.Mode == 1)
            {
                _cancelBtn.SetActive(false);
                // OnClick is assigned, not added, so each RefreshUI replaces whatever handler the
                // button had from an earlier opening.
                if (_uiData.OnConfirm == null)
                {
                    UIEventListener.Get(_confirmBtn).OnClick = this.CloseWindow;
                }
                else
                {
                    UIEventListener.Get(this._confirmBtn).OnClick = delegate (GameObject a, PointerEventData b)
                    {
                        _uiData.OnConfirm.Invoke();
                    };
                }
            }
            else
            {
                _cancelBtn.SetActive(true);
                if (_uiData.OnCancel == null)
                {
                    UIEventListener.Get(_cancelBtn).OnClick = this.CloseWindow;
                }
                else
                {
                    UIEventListener.Get(this._cancelBtn).OnClick = delegate (GameObject a, PointerEventData b)
                    {
                        _uiData.OnCancel.Invoke();
                    };
                }

                if (_uiData.OnConfirm == null)
                {
                    UIEventListener.Get(_confirmBtn).OnClick = this.CloseWindow;
                }
                else
                {
                    UIEventListener.Get(this._confirmBtn).OnClick = delegate (GameObject a, PointerEventData b)
                    {
                        _uiData.OnConfirm.Invoke();
                    };
                }
            }

            // A message of 20 characters or fewer is centered, while a 21-character message is
            // left-aligned.
            if (_uiData.Content.Length <= 20)
            {
                _content.alignment = TextAnchor.MiddleCenter;
            }
            else
            {
                _content.alignment = TextAnchor.MiddleLeft;
            }
        }
        #endregion
    }
}
