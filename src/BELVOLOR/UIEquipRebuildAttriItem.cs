/*
 * Draws one extra attribute row in the reforge popup, either locked with a star requirement or
 * unlocked with values and a checkbox. A checkbox click does not toggle the row itself. It
 * broadcasts a message with the row index and +1 to lock or -1 to unlock. The listener then
 * decides and reports back through RefreshCheckUI.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIEquipRebuildAttriItem : DecorateMono
    {
        private GameObject _unlockAttriPanel;
        private Text _attriType;
        private Text _attriBaseValue;
        private Text _attriExtraValue;
        private GameObject _checkBox;
        private GameObject _checkIcon;
        private Image _itemBg;
        private GameObject _lockPanel;
        private Text _lockLabel;

        /// <summary>
        /// Mirrors whether the check icon is shown; only RefreshCheckUI and RefreshUI change it.
        /// </summary>
        private bool _isCheck;

        /// <summary>
        /// The row position, which identifies this row in lock messages.
        /// </summary>
        private int _index;

        private bool _isInit;

        private void Init()
        {
            LoadContent();
            // Sends +1 when the row is unchecked and -1 when it is checked, based on _isCheck at
            // click time.
            UIEventListener.Get(_checkBox).OnClick = delegate
            {
                int num = -1;
                if (!_isCheck)
                {
                    num = 1;
                }

                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this, new CheckEquipLockItemArgs(_index, num));
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _unlockAttriPanel = UIUtil.FindComponent<Transform>(transform, "attriUnlockPanel").gameObject;
            _attriType = UIUtil.FindComponent<Text>(transform, "attriUnlockPanel/equipAttriName");
            _attriBaseValue = UIUtil.FindComponent<Text>(transform, "attriUnlockPanel/equipAttriValue");
            _attriExtraValue = UIUtil.FindComponent<Text>(transform, "attriUnlockPanel/addAttriValue");
            _checkBox = UIUtil.FindComponent<Transform>(transform, "attriUnlockPanel/checkBox").gameObject;
            _checkIcon = UIUtil.FindComponent<Transform>(transform, "attriUnlockPanel/checkBox/checkIcon").gameObject;
            _lockPanel = UIUtil.FindComponent<Transform>(transform, "lockLabel").gameObject;
            _lockLabel = UIUtil.FindComponent<Text>(transform, "lockLabel");
            _itemBg = GetComponent<Image>();
        }

        /// <summary>
        /// Each call clears the check state. A caller that wants to keep a lock must call
        /// RefreshCheckUI afterwards. The background sprite changes between the locked and unlocked
        /// names.
        /// </summary>
        public void RefreshUI(bool isUnlock, int index, int star = 0, AttriType attriType = AttriType.命中, int baseValue = 0, int extraValue = 0)
        {
            if (!_isInit)
            {
                Init();
            }

            // The bonus text is set for unlocked rows, but its label is hidden on every refresh.
            _attriExtraValue.gameObject.SetActive(value: false);
            _index = index;
            _isCheck = false;
            if (isUnlock)
            {
                _unlockAttriPanel.SetActive(value: true);
                _lockPanel.SetActive(value: false);
                _itemBg.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                _attriType.text = UITransUtil.GetAttriName(attriType);
                _attriBaseValue.text = baseValue.ToString();
                _attriExtraValue.text = $"+{extraValue}";
                // Applies the cleared state, so the check icon is hidden after a refresh.
                RefreshCheckUI(_isCheck);
            }
            else
            {
                _unlockAttriPanel.SetActive(value: false);
                _lockPanel.SetActive(value: true);
                _lockLabel.text = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_153", star);
                _itemBg.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
            }
        }

        /// <summary>
        /// Keeps _isCheck and the icon in step, so the next click sends the opposite change.
        /// </summary>
        public void RefreshCheckUI(bool isCheck)
        {
            _isCheck = isCheck;
            _checkIcon.SetActive(_isCheck);
        }
    }
}
