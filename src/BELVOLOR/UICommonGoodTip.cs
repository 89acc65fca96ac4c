/*
 * Fills a goods tooltip from a plain data object. The first RefreshUI call looks up the child text
 * and image components by path. Every call then writes the name, icon, description, source and a
 * duration label.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UICommonGoodTipData
    {
        public string iconPath;
        public string name;
        public string des;
        public string source;
        /// <summary>
        /// The duration badge is shown only when this value is above zero, but its label text is
        /// formatted on every refresh.
        /// </summary>
        public int showTime;
    }
    
    public class UICommonGoodTip : DecorateMono
    {
        private GameObject _showTimeObj;
        private Text _showTimeLable;
        private Image _goodIconImg;
        private Text _nameLable;
        private Text _desLable;
        private Text _sourceLable;
        
        private bool _isInit;
        private UICommonGoodTipData _uiData; 

        void Init()
        {
            LoadContent();

            _isInit = true;
        }

        void LoadContent()
        {
            _showTimeObj = UIUtil.FindComponent<Transform>(transform, "goodItem/bg").gameObject;
            _showTimeLable = UIUtil.FindComponent<Text>(transform, "goodItem/bg/desLabel");
            _goodIconImg = UIUtil.FindComponent<Image>(transform, "goodItem");
            _nameLable = UIUtil.FindComponent<Text>(transform, "goodName");
            _desLable = UIUtil.FindComponent<Text>(transform, "des");
            _sourceLable = UIUtil.FindComponent<Text>(transform, "source");
        }

        public void RefreshUI(UICommonGoodTipData data)
        {
            // Lookups are done lazily on first use, so RefreshUI can be called before any other
            // setup.
            if (!_isInit)
            {
                Init();
            }

            _uiData = data;
            _nameLable.text = _uiData.name;
            _goodIconImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.iconPath);
            _desLable.text = _uiData.des;
            _sourceLable.text = _uiData.source;
            // A value of zero or less hides the duration badge.
            _showTimeObj.SetActive(_uiData.showTime > 0);
            _showTimeLable.text = LocalizationHelper.FormatString("Local_CS_JG_42", _uiData.showTime);
        }
    }
}
