/*
 * A tab button in the carnival popup. It stores its tab type and a badge count and swaps its own
 * background sprite between a selected look and an unselected look. The first RefreshUI finds the
 * badge child and the tab's own Image. SetState uses that Image, and GetTabType returns the type
 * stored by RefreshUI, so RefreshUI must run before either.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class UICarnivalTab:DecorateMono
    {
        bool _isInit;

        Image _btnBg;
        NewNumHelper _newNum;

        CarnivalTabType _tabType;
        int _signCount;

        private void Init()
        {
            LoadContent();

            _btnBg = this.GetComponent<Image>();

            _isInit = true;
        }

        private void LoadContent()
        {
            _newNum = UIUtil.SetComponent<NewNumHelper>(transform, "numBg");
        }

        /// <summary>
        /// Calling this without isSelected sets the tab to the unselected sprite, and without
        /// signcount it sets the badge count to zero.
        /// </summary>
        public void RefreshUI(CarnivalTabType type, int signcount=0, bool isSelected = false)
        {
            if (!_isInit)
            {
                Init();
            }

            _tabType = type;
            _signCount = signcount;
            _newNum.SetNum(_signCount);
            SetState(isSelected);
        }


        public void SetState(bool isSelected)
        {       
            if (isSelected)
            {
                _btnBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_label_2");
            }
            else
            {
                _btnBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_label_1");
            }
        }

        public CarnivalTabType GetTabType()
        {
            return _tabType;
        }
    }
}
