/*
 * Drives one material slot on the hero advancement change screen. RefreshItem runs init once,
 * guarded by _isInit, which finds the child widgets, loads a grey material and builds a looping
 * fade tween on the add button. Each refresh binds the slot to a pool entry and the current list
 * of selected hero IDs. The slot shows the required hero's portrait, frame, nation icon and stars,
 * plus a count and progress bar of selected versus required, and greys the art until enough are
 * picked. Clicking the portrait opens the hero chooser popup using the stored entry and list.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class AdvancedHeroChangeMaterialItemPrefab : DecorateMono
    {
        private Image icon;
        private Text numLabel;
        private Image progress;
        private Image nationIcon;
        private Image plus;
        private Image _frame;
        public int matID;
        private Image star;
        private RectTransform _starsRect;
        private bool _isInit;
        private AdvancedHeroChangePoolInfo thisInfo;
        private Material grey;
        private Tweener shineAni;
        /// <summary>
        /// RefreshItem calls this on its first use, so the widgets, the material and the tween
        /// exist before anything touches them.
        /// </summary>
        public void init()
        {
            this.LoadContent();
            this._isInit = true;
            this.grey = MMLib.MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.SceneLifeCycle, 300f);
            // A loop count of -1 with Yoyo fades the add button to transparent and back every 0.8
            // seconds with no end. RefreshItem only plays or pauses this one tweener.
            this.shineAni = this.plus.DOFade(0f, 0.8f).SetLoops(-1, LoopType.Yoyo);
            // The handler reads thisInfo and originList when the click happens, not when it is
            // registered, so it uses the entry from the latest RefreshItem call.
            UIEventListener.Get(this.icon.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                ChooseHeroAdvancedChangeMaterialPopupUIData data = new ChooseHeroAdvancedChangeMaterialPopupUIData();
                data.originSelectHeroIDList = this.originList;
                data.matID = 0;
                data.needNum = this.thisInfo.Value;
                data.currentSelectHeroIDList = this.originList;
                // Offers every owned hero whose template hero ID equals the hero this slot
                // requires.
                data.allValidHero = User.Me.GetHeroes().FindAllInternal(t => t.HeroTemplate.HeroId == thisInfo.NeedHeroID);
                DQWindowManager.Instance.OpenWindow<UIChooseHeroAdvancedChangeMaterialPopup>(data);
            };
        }

        protected void LoadContent()
        {
            this.icon = UIUtil.FindComponent<Image>(transform, "icon");
            this.progress = UIUtil.FindComponent<Image>(transform, "countBar/progress");
            this.numLabel = UIUtil.FindComponent<Text>(transform, "countBar/progressLabel");
            this.star = UIUtil.FindComponent<Image>(transform, "stars");
            this._starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            this.nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            this.plus = UIUtil.FindComponent<Image>(transform, "materialAddButton");
            this._frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        /// <summary>
        /// Example: with 2 selected and poolInfo.Value 3, the label reads 2/3 and the bar fills to
        /// about 0.67. The icon and stars stay grey and the add button shows. At 3 or more
        /// selected, the normal material returns and the button hides.
        /// </summary>
        public void RefreshItem(AdvancedHeroChangePoolInfo poolInfo, List<int> currentSelect, bool isAvailable)
        {
            if (!this._isInit)
            {
                this.init();
            }
            this.thisInfo = poolInfo;
            this.originList = currentSelect;
            HeroInfoTemplate templateHeroInfo = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(poolInfo.NeedHeroID);
            this._frame.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Equip", "17_equipmentframe_1");
            this.nationIcon.material = null;
            this.nationIcon.gameObject.SetActive(true);
            this.icon.material = null;
            String iconPath = templateHeroInfo.IconPath;
            this.icon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(iconPath);
            this._frame.sprite = UIUtil.GetHeroRarityFrame(templateHeroInfo.Rarity);
            this.nationIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(templateHeroInfo.CountryType));
            this.star.sprite = templateHeroInfo.StarImage;
            this._starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float)templateHeroInfo.StarImageWidth);
            this.numLabel.text = string.Format("{0}/{1}", currentSelect.Count, poolInfo.Value);
            this.progress.fillAmount = (float)currentSelect.Count / (float)poolInfo.Value;
            // isAvailable only sets the add button's grey look and whether its fade runs. It does
            // not depend on whether the count is met.
            if (isAvailable)
            {
                this.plus.material = null;
                this.shineAni.Play<Tweener>();
            }
            else
            {
                this.plus.material = grey;
                this.shineAni.Pause<Tweener>();
            }
            if (currentSelect.Count < poolInfo.Value)
            {
                this.icon.material = this.grey;
                this.star.material = this.grey;
                this.plus.gameObject.SetActive(true);
            }
            else
            {
                this.icon.material = null;
                this.star.material = null;
                this.plus.gameObject.SetActive(false);
            }
        }

        private List<int> originList = new List<int>();
    }
}
