/*
 * Tab button for one tower type. RefreshUI locks the tab when its _level is above the player's
 * current stage: it shows a localized unlock message with that stage's name and turns off raycasts
 * on the background. setStatus then picks the background sprite from the tower type and the
 * selection state.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class UITowerTab : DecorateMono
    {
        private Image _bg;
        private Text _lockLabel;
        private GameObject _lockObj;
        private bool _isInit;
        public int _level;
        public ReqTowerType _reqTowerType;
        
        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _lockObj = UIUtil.FindComponent<Transform>(transform, "lockBg").gameObject;
            _lockLabel = UIUtil.FindComponent<Text>(transform, "lockBg/Text");
            _bg = UIUtil.FindComponent<Image>(transform, "");
        }

        public void RefreshUI(bool isSelected)
        {
            if(!_isInit) Init();

            if (_level > User.Me.CurStageId)
            {
                // With raycastTarget off, the locked tab's background no longer receives clicks.
                _bg.raycastTarget = false;
                _lockObj.SetActive(true);
                _lockLabel.text =
                    LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_level).LocalName);
            }
            else
            {
                _lockObj.SetActive(false);
                _bg.raycastTarget = true;
            }

            setStatus(isSelected);
        }

        public void setStatus(bool isSelected)
        {
            // Example: a _reqTowerType whose value is 0 gives "3.7_button_1_2" when selected and
            // "3.7_button_1_1" when not.
            string sprName = $"3.7_button_{(int)_reqTowerType + 1}_{(isSelected ? 2 : 1)}";
           
            _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", sprName);
        }
       
    }
        
}
