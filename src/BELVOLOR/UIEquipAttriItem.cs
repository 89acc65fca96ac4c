/*
 * Shows one equipment attribute row: a lock label while locked, or the attribute name and base
 * value once unlocked. RefreshUI runs Init once to find the children, then switches which part is
 * visible.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIEquipAttriItem : DecorateMono
    {
        private Transform _unlockPanel;
        private Text _attriName;
        private Text _attriValue;
        private Text _addValue;
        private Text _upValue;
        private Text _lockLabel;
        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _unlockPanel = transform.FindComponent<Transform>("unlockPanel");
            _attriName = _unlockPanel.FindComponent<Text>("equipAttriName");
            _attriValue = _unlockPanel.FindComponent<Text>("equipAttriValue");
            _addValue = _unlockPanel.FindComponent<Text>("addAttriValue");
            _lockLabel = transform.FindComponent<Text>("lockLabel");
        }

        /// <summary>
        /// When isLock is true, only star is read and formatted into the lock label. Otherwise
        /// attri must be non-null because its Type names the row; baseValue fills the value text
        /// and the add-value text is hidden.
        /// </summary>
        public void RefreshUI(bool isLock, float star = 0.0f, EquipDisplayAttri attri = null, float baseValue = 0.0f, float addValue = 0.0f, float upValue = 0.0f)
        {
            if (!_isInit) Init();
            if (isLock)
            {
                _lockLabel.gameObject.SetActive(true);
                _unlockPanel.gameObject.SetActive(false);
                _lockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_153", star);
            }
            else
            {
                _lockLabel.gameObject.SetActive(false);
                _unlockPanel.gameObject.SetActive(true);
                _attriName.text = UITransUtil.GetAttriName(attri.Type);
                _attriValue.text = baseValue.ToString();
                _addValue.gameObject.SetActive(false);
            }
        }
    }
}
