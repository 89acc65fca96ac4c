/*
 * Shows one CommonReward in a prefab cell and opens a tip window when its icon is clicked. The
 * first RefreshUI call runs Init, which finds the child components by path and attaches the click
 * handler. Every RefreshUI stores the reward, hides the effects and spine, clears the grey
 * material, and then shows or hides the count, stars, country icon, fragment tag and time label
 * according to the reward type. The click handler reads thisReward when the click happens, so it
 * follows the latest RefreshUI. The star-tier blink effects are created under this transform the
 * first time they are needed and are only reactivated after that.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace BELVOLOR
{
	/// <summary>
	/// Call RefreshUI before SetGray, ShowBlinkFx or SetBlankFxHide, because the component fields
	/// stay null until the first RefreshUI runs Init.
	/// </summary>
	public class CommonRewardItemUI:DecorateMono
	{
		private Image _rewardIcon;
		private Image _frame;
		private Text _countLabel;
		private Image _countryIcon;
		private Image _fragTag;
        private RectTransform _starsRect;
        private Image _stars;
        


		/// <summary>
		/// Makes Init run once per instance, so the child lookups and the click-handler assignment
		/// are not repeated when RefreshUI is called again.
		/// </summary>
		private bool _isInit;

        /// <summary>
        /// Set by RefreshUI; the icon click handler and the default path of ShowBlinkFx both read
        /// it.
        /// </summary>
        CommonReward thisReward;

        /// <summary>
        /// Grey material cache, loaded on the first SetGray(true) and reused on later calls.
        /// </summary>
        private Material grey;

        /// <summary>
        /// Background and text for the time description; RefreshUI turns them on only for
        /// RewardType.挂机宝箱.
        /// </summary>
        GameObject timeDesBg;
        Text timeDesLabel;

        /// <summary>
        /// One effect per star tier; each stays null until ShowBlinkFx creates it.
        /// </summary>
        GameObject blinkFx3Star;
        GameObject blinkFx4Star;
        GameObject blinkFx5Star;
        GameObject _itemSpine;

		/// <summary>
		/// LoadContent has to run before the handler is attached, because the handler goes on
		/// _rewardIcon's GameObject.
		/// </summary>
		private void Init(){
			LoadContent ();
			// The delegate captures this component rather than a reward, so a click shows
			// whichever reward was last passed to RefreshUI. Types with no branch here, such as
			// RewardType.英雄 or RewardType.头像框, open nothing.
			UIEventListener.Get (_rewardIcon.gameObject).OnClick = delegate(GameObject g, UnityEngine.EventSystems.PointerEventData eventData) {
                if (thisReward.Type == RewardType.英雄碎片) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.FRAGTIP;
                    UIFragTipData tipData = new UIFragTipData ();
                    tipData.heroFragInfo = thisReward.heroFragInfo;
                    // Count is narrowed to int with an explicit cast before it goes into the tip
                    // data.
                    tipData.userFragCount = (int)thisReward.Count;
                    data.fragData = tipData;
                    data.isSetPos = false;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.装备) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.EQUIPTIP;
                    data.isSetPos = false;
                    data.equipInfo = thisReward.equipInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.道具) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.ITEMTIP;
                    data.isSetPos = false;
                    data.itemInfo = thisReward.itemInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.装备宝箱) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.BOXTIP;
                    data.isSetPos = false;
                    data.boxTipData = new UIBoxTipData ();
                    data.boxTipData.boxInfo = thisReward.equipBoxInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.宠物宝箱) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.PETBOXTIP;
                    data.isSetPos = false;
                    data.petBoxInfo = new UIPetBoxTipData ();
                    data.petBoxInfo.boxInfo = thisReward.petBoxInfo;
                    data.petBoxInfo.curNum = (int)thisReward.Count;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.宠物碎片) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.PETFRAGDETAILTIP;
                    data.isSetPos = false;
                    data.petFragInfo = thisReward.petFragInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (thisReward.Type == RewardType.挂机宝箱) {
                    UITipWindowData data = new UITipWindowData ();
                    // This branch uses the common goods tip, built from the hang-up box's time,
                    // icon path, name and description, instead of a dedicated tip type.
                    data.commonGoodTipData = new UICommonGoodTipData () {
                        showTime = thisReward.hangUpboxInfo.HangUpTime,
                        iconPath = thisReward.hangUpboxInfo.IconPath,
                        name = thisReward.hangUpboxInfo.LocalName,
                        des = thisReward.hangUpboxInfo.LocalDes
                    };
                    data.tipType = TipType.COMMONGOODTIP;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } 
			};
			_isInit = true;
		}

		/// <summary>
		/// Every path is relative to this transform. "stars" is looked up twice, once for its
		/// RectTransform (used for width) and once for its Image (used for the sprite). For
		/// "itemSpine" and "bg", .gameObject is read directly from the lookup result.
		/// </summary>
		private void LoadContent(){
			_rewardIcon = UIUtil.FindComponent<Image> (transform, "icon");
			_frame = UIUtil.FindComponent<Image> (transform, "frame");
			_countLabel = UIUtil.FindComponent<Text> (transform, "label");
			_countryIcon = UIUtil.FindComponent<Image> (transform, "countryIcon");
			_fragTag = UIUtil.FindComponent<Image> (transform, "fragTip");
            _starsRect = UIUtil.FindComponent<RectTransform> (transform, "stars");
            _stars = UIUtil.FindComponent<Image> (transform, "stars");
            _itemSpine = UIUtil.FindComponent<Transform> (transform, "itemSpine").gameObject;

            timeDesBg = UIUtil.FindComponent<Transform> (transform, "bg").gameObject;
            timeDesLabel = UIUtil.FindComponent<Text> (transform, "bg/desLabel");
		}

        /// <summary>
        /// Only the icon and star images change. Setting the material to null gives the Image back
        /// its default material, and the frame and labels are never greyed.
        /// </summary>
        public void SetGray(bool isGray)
        {
            if (isGray) {
                if (grey == null) {
                    grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.Delay, 300f);
                }
                _rewardIcon.material = grey;
                _stars.material = grey;
            } else {
                _rewardIcon.material = null;
                _stars.material = null;
            }
        }

		public void RefreshUI(CommonReward reward, object unused = null){
			if (!_isInit) {
				Init ();
			}
            thisReward = reward;
            // Every effect is hidden first, so a cell reused for a new reward does not keep the
            // old reward's effects. The branches below turn back on only what they need.
            if (blinkFx3Star != null) {
                blinkFx3Star.SetActive (false);
            }
            if (blinkFx4Star != null) {
                blinkFx4Star.SetActive (false);
            }
            if (blinkFx5Star != null) {
                blinkFx5Star.SetActive (false);
            }
            if (_itemSpine != null) {
                _itemSpine.SetActive (false);
            }
            // Greying is cleared on every refresh, so a caller that wants a grey cell must call
            // SetGray(true) after RefreshUI.
            SetGray(false);
            // The frame is turned back on here because the RewardType.头像框 branch hides it.
            _frame.gameObject.SetActive (true);
            _frame.sprite = CommonRewardHelper.GetRewardFrameSprite(reward);
            // The time description is hidden by default; only the RewardType.挂机宝箱 branch shows it
            // again.
            timeDesBg.SetActive(false);
            if (reward.Type == RewardType.装备) {
                _countLabel.gameObject.SetActive(false);
                _stars.transform.gameObject.SetActive (true);
                _stars.sprite = UIUtil.GetStarLevelSprite (reward.equipInfo.EquipTemplate.EquipStar);
                // The star strip is resized to the width for the equipment's star level, so the
                // visible star count matches.
                _starsRect.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth (reward.equipInfo.EquipTemplate.EquipStar));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (false);
            }  else if (reward.Type == RewardType.英雄碎片) {
                // Hero fragments show the spine only at star 4 or higher; for example, a 3-star
                // fragment shows none.
                if (_itemSpine != null && thisReward.heroFragInfo.Star >= 4) {
                    _itemSpine.SetActive(true);
                }
                _countLabel.gameObject.SetActive (true);
                _countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
                _stars.transform.gameObject.SetActive (true);
                _stars.sprite = reward.heroFragInfo.StarImage;
                _starsRect.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, reward.heroFragInfo.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                // A fragment whose Country is HeroCountryType.NONE has no country icon; every
                // other country gets a colored nation sprite.
                if (reward.heroFragInfo.Country == HeroCountryType.NONE) {
                    _countryIcon.gameObject.SetActive (false);
                } else {
                    _countryIcon.gameObject.SetActive (true);
                    _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation (reward.heroFragInfo.Country));
                }
                _fragTag.gameObject.SetActive (true);
            } else if (reward.Type == RewardType.英雄) {
                _countLabel.gameObject.SetActive(false);
                _stars.transform.gameObject.SetActive (true);
                _stars.sprite = reward.heroInfo.HeroTemplate.StarImage;
                _starsRect.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, reward.heroInfo.HeroTemplate.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                _countryIcon.gameObject.SetActive (true);
                _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation (reward.heroInfo.HeroTemplate.CountryType));
                _fragTag.gameObject.SetActive (false);
                // Star 4 and above all use the 4-star effect, so a 5-star hero calls
                // ShowBlinkFx(4). Star 3 uses the 3-star effect, and star 2 or lower gets none.
                if (reward.heroInfo.HeroTemplate.Star >= 4) {
                    ShowBlinkFx(4);
                } else if (reward.heroInfo.HeroTemplate.Star == 3) {
                    ShowBlinkFx(3);
                }
            } else if (reward.Type == RewardType.装备宝箱) {
                _countLabel.gameObject.SetActive (true);
                _countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
                _stars.transform.gameObject.SetActive (true);
                _stars.sprite = UIUtil.GetStarLevelSprite (reward.equipBoxInfo.Star);
                _starsRect.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(reward.equipBoxInfo.Star));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (false);
            } else if (reward.Type == RewardType.宠物碎片) {
                _countLabel.gameObject.SetActive (true);
                _countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
                _stars.transform.gameObject.SetActive (false);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (true);
            } else if (reward.Type == RewardType.头像框) {
                _countLabel.gameObject.SetActive (false);
                _stars.transform.gameObject.SetActive (false);
                // The icon is taken from frameId instead of GetRewardIconSprite, and the
                // surrounding frame is hidden.
                _rewardIcon.sprite = UIUtil.GetHeroHeadFrameSprite (reward.frameId);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (false);
                _frame.gameObject.SetActive (false);
            } else if (reward.Type == RewardType.挂机宝箱) {   
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
                _stars.transform.gameObject.SetActive (false);

                timeDesBg.SetActive(true);
                // The label is filled from the localization key, formatted with the box's
                // HangUpTime.
                timeDesLabel.text = LocalizationHelper.FormatString("Local_CS_JG_42", reward.hangUpboxInfo.HangUpTime);

                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (false);
            } else {
                if (reward.Type == RewardType.道具) {
                    if (_itemSpine != null) {
                        _itemSpine.SetActive(false);
                    }
                    // Items with ItemLevel 4 or higher show the spine; level 3 does not.
                    if (reward.itemInfo.ItemLevel >= 4) {
                        _itemSpine.SetActive(true);
                    }
                }
				_countLabel.gameObject.SetActive (true);
				_countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
				_stars.transform.gameObject.SetActive (false);
				_rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
				_countryIcon.gameObject.SetActive (false);
				_fragTag.gameObject.SetActive (false);
			}
		}

        /// <summary>
        /// Hides the effects without destroying them, so ShowBlinkFx can turn them back on later.
        /// </summary>
        public void SetBlankFxHide()
        {
            if (blinkFx3Star != null) {
                blinkFx3Star.SetActive (false);
            }
            if (blinkFx4Star != null) {
                blinkFx4Star.SetActive (false);
            }
            if (blinkFx5Star != null) {
                blinkFx5Star.SetActive (false);
            }
        }

        /// <summary>
        /// The default of -1 reads the star from thisReward.heroInfo, so it needs a hero reward to
        /// have been set. Star 3 uses the 3-star effect, star 4 the 4-star one, and star 5 or
        /// higher the 5-star one; below 3 nothing happens. Each effect is created once under this
        /// transform at local position (1,0,0) with unit scale, and later calls only reactivate it.
        /// </summary>
        public void ShowBlinkFx(int star = -1)
        {
            if (star == -1) {
                star = thisReward.heroInfo.HeroTemplate.Star;
            }
            if (star == 3) {
                if (blinkFx3Star == null) {
                    blinkFx3Star = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache ("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_ChouQu03.prefab", this.transform);
                    blinkFx3Star.transform.localPosition = new Vector3 (1, 0, 0);
                    blinkFx3Star.transform.localScale = new Vector3 (1, 1, 1);
                } else {
                    blinkFx3Star.SetActive (true);
                }     
            } else if (star == 4) {
                if (blinkFx4Star == null) {
                    blinkFx4Star = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache ("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_ChouQu04.prefab", this.transform);
                    blinkFx4Star.transform.localPosition = new Vector3 (1, 0, 0);
                    blinkFx4Star.transform.localScale = new Vector3 (1, 1, 1);
                } else {
                    blinkFx4Star.SetActive (true);
                }     
            } else if (star >= 5) {
                if (blinkFx5Star == null) {
                    blinkFx5Star = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache ("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_ChouQu05.prefab", this.transform);
                    blinkFx5Star.transform.localPosition = new Vector3 (1, 0, 0);
                    blinkFx5Star.transform.localScale = new Vector3 (1, 1, 1);
                } else {
                    blinkFx5Star.SetActive (true);
                }     
            }
        }
	}
}
