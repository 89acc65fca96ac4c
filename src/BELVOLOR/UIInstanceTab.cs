/*
 * Drives one instance-type tab. On the first refresh it finds its lock overlay, lock label and
 * selection frame and hides them. Each later RefreshTabUI call shows the lock when the unlock
 * level is above the player's level and toggles the selection frame.
 */
using BELVOLOR;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIInstanceTab : DecorateMono
    {
        #region 参数
        /// <summary>
        /// UIInstanceWindow.Init sets this to the tab's type, and the window switches on it to pick
        /// which list and counts to show.
        /// </summary>
        public InstanceType instanceType;
        private Text _lockLabel;
        private GameObject _lockObj;
        private GameObject _selectedIcon;
        private Image _icon;
        #endregion

        private bool _isInit = false;
        private bool _isLock = false;
        
        private void Init()
        {
            LoadContent();
            _lockObj.SetActive(false);
            _selectedIcon.SetActive(false);
            _icon = gameObject.GetComponent<Image>();
            _isInit = true;
        }

        private void LoadContent()
        {
            _lockObj = UIUtil.FindComponent<Transform>(transform, "lockBg").gameObject;
            _lockLabel = UIUtil.FindComponent<Text>(transform, "lockBg/Text");
            _selectedIcon = UIUtil.FindComponent<Transform>(transform, "selectedFrame").gameObject;
        }

        #region 刷新界面
        /// <summary>
        /// 刷新tab
        /// </summary>
        /// <param name="isSelected">是否被选中</param>
        /// <param name="level">解锁等级</param>
        public void RefreshTabUI(bool isSelected, int level)
        {
            if (!_isInit)
            {
                Init();
            }
            // The tab locks only when the required level is strictly higher: level 20 with player
            // level 15 locks, while level 15 with player level 15 does not.
            _isLock = (level > User.Me.Level);
            if (_isLock)
            {
                // Turning off raycastTarget on the tab's own Image stops that graphic from
                // receiving pointer hits while it is locked.
                _icon.raycastTarget = false;
                _lockObj.SetActive(true);
                _lockLabel.text = MMLib.LocalizationHelper.FormatString("Local_Tip_22", level);
            }
            else
            {
                _lockObj.SetActive(false);
                _icon.raycastTarget = true;
            }
            if (isSelected)
            {
                _selectedIcon.SetActive(true);
            }
            else
            {
                _selectedIcon.SetActive(false);
            }

        }
        #endregion
    }

} // namespace BELVOLOR
