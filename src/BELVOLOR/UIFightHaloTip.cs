/*
 * Builds a halo tip with two sections: a fixed row of common halos and a list of shadow halos,
 * each drawn by its own item component. UIFightHaloTip.RefreshUI receives the halos currently in
 * effect and fetches the full common and shadow lists from HaloManager. It then hands each child
 * item one halo plus whether that halo's id appears among the valid ones. Every component finds
 * its child widgets on its first refresh through a lazy init flag, so no separate setup call is
 * needed. Active halos draw in the dark red text style, and inactive ones in the disabled style.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using Object = UnityEngine.Object;

namespace BELVOLOR
{
    #region UIFightHalo
    public class UIFightHaloItem : DecorateMono
    {     
        private Image _haloIcon;
        private Text _haloDes;
        private StyleText _haloAttri1;
        private StyleText _haloAttri2;

        private Material _grayMat;

        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _haloIcon = UIUtil.FindComponent<Image>(transform, "haloIcon");
            _haloDes = UIUtil.FindComponent<Text>(transform, "haloIntroduction/haloDetailRow1");
            _haloAttri1 =UIUtil.FindComponent<StyleText>(transform,"haloIntroduction/haloDetailRow2");
            _haloAttri2 = UIUtil.FindComponent<StyleText>(transform, "haloIntroduction/haloDetailRow3");
        }

        public void RefreshUI(HaloInfo haloData, bool isActive)
        {
            if (!_isInit) {Init();}
            _haloIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(haloData.IconPath);
            // A null material makes the Image use its default material, so an active halo shows in
            // normal color. Inactive icons get the gray material instead.
            _haloIcon.material = isActive ? null : GetGrayMat();
            _haloAttri1.FontColorStyle = isActive ? StyleText.ColorStyle.RedDark : StyleText.ColorStyle.Disable;
            _haloAttri1.UpdateColor();
            _haloAttri2.FontColorStyle = isActive ? StyleText.ColorStyle.RedDark : StyleText.ColorStyle.Disable;
            _haloAttri2.UpdateColor();
            _haloDes.text = haloData.LocalDes;
            _haloAttri1.text = UITransUtil.GetAttriName(haloData.BonusType1) + UIUtil.GetHaloAttriDisplay(haloData.BonusType1,haloData.BonusValue1);
            _haloAttri2.text = UITransUtil.GetAttriName(haloData.BonusType2) + UIUtil.GetHaloAttriDisplay(haloData.BonusType2, haloData.BonusValue2);
        }

        /// <summary>
        /// Loads the gray material once per item and caches it in _grayMat. Later calls return the
        /// cached reference.
        /// </summary>
        private Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                _grayMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.KEEP_IN_SCENE, 300f);
            }

            return _grayMat;
        }
    }

    #endregion

    #region UIShadowHalo
    public class UIShadowHaloItem : DecorateMono
    {
        private StyleText _attriOne;
        private StyleText _attriTwo;
        private RectTransform _rect;

        private bool _isInit;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _attriOne = UIUtil.FindComponent<StyleText>(transform, "des");
            _attriTwo = UIUtil.FindComponent<StyleText>(transform, "extraDes");
            _rect = UIUtil.FindComponent<RectTransform>(transform, "");
        }

        /// <summary>
        /// isLastOne selects a different localized format for the final shadow row. Both formats
        /// take ShadowNeed and the first bonus text.
        /// </summary>
        public void RefreshUI(HaloInfo haloData, bool isActive,bool isLastOne)
        {
            if (!_isInit) { Init(); }
            string attriOneDes = UITransUtil.GetAttriName(haloData.BonusType1) + UIUtil.GetHaloAttriDisplay(haloData.BonusType1, haloData.BonusValue1);
            _attriOne.FontColorStyle = isActive ? StyleText.ColorStyle.RedDark : StyleText.ColorStyle.Disable;
            _attriOne.UpdateColor();
            _attriTwo.FontColorStyle = isActive ? StyleText.ColorStyle.RedDark : StyleText.ColorStyle.Disable;
            _attriTwo.UpdateColor();
            if (isLastOne)
            {
                _attriOne.text = LocalizationHelper.FormatString("Local_CS_ZYY_235", haloData.ShadowNeed, attriOneDes);
            }
            else
            {
                _attriOne.text = LocalizationHelper.FormatString("Local_CS_ZYY_234",haloData.ShadowNeed, attriOneDes);
            }

            // The row height is reset to 40 on every refresh, keeping the current width, and grows
            // to 70 only when a second bonus exists. This way a reused row never keeps the taller
            // size.
            _rect.sizeDelta = new Vector2(_rect.rect.width, 40);
            
            // A BonusValue2 of exactly zero means there is no second bonus. Its text is cleared
            // rather than showing an attribute name with an empty value.
            if (haloData.BonusValue2 != 0)
            {
                _rect.sizeDelta = new Vector2(_rect.rect.width,70);
                _attriTwo.text = UITransUtil.GetAttriName(haloData.BonusType2) + UIUtil.GetHaloAttriDisplay(haloData.BonusType2, haloData.BonusValue2);
            }
            else
            {
                _attriTwo.text = "";
            }
          
        }

       
    }

    public class UIFightHaloTipData
    {
        public List<HaloInfo> haloList;
    }

    public class UIFightHaloTip : DecorateMono
    {
        private Transform _haloListTrans;
        /// <summary>
        /// Both item arrays are filled from the children of the list transforms once, in Init.
        /// Their lengths fix how many halos are shown.
        /// </summary>
        private UIFightHaloItem[] _haloArray;

        private Text _goddessHaloDes;
        private Text _shadowHaloDes;
        private Transform _shadowHaloListTrans;
        private UIShadowHaloItem[] _shadowHaloArray;

        private bool _isInit;  
        private HaloInfo[] _allValidHalo;
        private void Init()
        {
            LoadContent();
            _haloArray = _haloListTrans.SetComponentsInChildren<UIFightHaloItem>();
            _shadowHaloArray = _shadowHaloListTrans.SetComponentsInChildren<UIShadowHaloItem>();
            _isInit = true;
        }

        private void LoadContent()
        {
            _haloListTrans = UIUtil.FindComponent<Transform>(transform, "haloList");
            _goddessHaloDes = UIUtil.FindComponent<Text>(transform, "goddessHalo/des");
            _shadowHaloDes = UIUtil.FindComponent<Text>(transform, "shadowHalo/des");
            _shadowHaloListTrans = UIUtil.FindComponent<Transform>(transform, "shadowHalo/shadowHaloList");
        }

        public void RefreshUI(HaloInfo[] validHalo)
        {
            if (!_isInit) { Init(); }
            // Kept so CheckHaloIsActive can test ids against it. A null array makes every halo
            // inactive.
            _allValidHalo = validHalo;
            var commonHaloList = HUSingleton<HaloManager>.Instance.GetCommonHaloList();
            // The common list is indexed by item position, so HaloManager must return at least as
            // many common halos as there are child items, or the index goes out of range. Any
            // extra halos are not shown. The shadow loop below has the same rule.
            for (int i = 0; i < _haloArray.Length; i++)
            {
                _haloArray[i].RefreshUI(commonHaloList[i],CheckHaloIsActive(commonHaloList[i].HaloId));
            }
            _goddessHaloDes.text =LocalizationHelper.FormatString("Local_Halo_Des_100");
            _shadowHaloDes.text = LocalizationHelper.FormatString("Local_Halo_Des_101");
            var shadowHaloList = HUSingleton<HaloManager>.Instance.GetShadowHaloList();
            for (int i = 0; i < _shadowHaloArray.Length; i++)
            {
                // Only the final item gets isLastOne true. With three items, index 2 is the last.
                _shadowHaloArray[i].RefreshUI(shadowHaloList[i],CheckHaloIsActive(shadowHaloList[i].HaloId),i == _shadowHaloArray.Length-1);
            }
        }

        /// <summary>
        /// Linear search by HaloId over the valid halos; the first match returns true.
        /// </summary>
        private bool CheckHaloIsActive(int haloId)
        {
            if (_allValidHalo == null) { return false; }
            for (int i = 0; i < _allValidHalo.Length; i++)
            {
                if (_allValidHalo[i].HaloId == haloId)
                {
                    return true;
                }   
            }
            return false;
        }
    }

    #endregion
   
}
