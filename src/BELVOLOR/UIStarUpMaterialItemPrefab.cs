/*
 * Draws one material requirement for a hero star-up: an icon, a nation badge, a star strip, a
 * count bar and an add button. init finds the children, loads the gray material and starts a
 * looping fade on the add button. It also makes icon clicks broadcast an
 * OpenMaterialChoosePageEventArgs that carries 20 and matID. RefreshItem runs init on first use.
 * It picks the icon by requirement type, sizes the stars from config, fills the count bar, and
 * pauses or resumes the fade by availability. Finally it grays the item while the owned count is
 * short.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIStarUpMaterialItemPrefab : DecorateMono
    {
        private Image icon;
        private Text numLabel;
        private Image progress;
        private Image nationIcon;
        private Image plus;
        private Image _frame;
        /// <summary>
        /// Public and set from outside this class. Its value is passed along in the click event.
        /// </summary>
        public int matID;
        private Image star;
        private RectTransform _starsRect;

        private bool _isInit;

        private HeroStarUpInfo thisInfo;
        private Material grey;
        private Tweener shineAni;

        public void init()
        {
            LoadContent();
            _isInit = true;
            grey = ResourceManager.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.PERMANENT, 300);
            // Fades the add button's alpha to 0 over 0.8 seconds and back, looping endlessly (-1
            // with Yoyo). RefreshItem only plays or pauses this one tween.
            shineAni = plus.DOFade(0, 0.8f).SetLoops(-1, LoopType.Yoyo);

            UIEventListener.Get(icon.gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this, new OpenMaterialChoosePageEventArgs(20, thisInfo, matID));
            };
        }

        protected void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "icon");
            progress = UIUtil.FindComponent<Image>(transform, "countBar/progress");
            numLabel = UIUtil.FindComponent<Text>(transform, "countBar/progressLabel");
            star = UIUtil.FindComponent<Image>(transform, "stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            plus = UIUtil.FindComponent<Image>(transform, "materialAddButton");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        /// <summary>
        /// 刷新单个升阶材料对象
        /// </summary>
        public void RefreshItem(HeroStarUpInfo info, int currentCount, bool isAvailable)
        {
            if (!_isInit)
            {
                init();
            }

            // Default equipment frame. Only the specific-hero branch replaces it.
            _frame.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", "17_equipmentframe_1");

            // For a specific hero, the slot shows that hero's icon, a rarity frame and a colored
            // nation badge taken from the template's country.
            if (info.Type == HeroStarUpType.SPE_HERO)
            {
                nationIcon.material = null;
                nationIcon.gameObject.SetActive(true);
                icon.material = null;

                HeroInfoTemplate heroInfo = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(info.DetailId);
                string spritePath = heroInfo.IconPath;
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(spritePath);

                _frame.sprite = UIUtil.GetHeroRarityFrame(heroInfo.Rarity);

                nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(info.DetailId).CountryType));
            }
            else if (info.Type == HeroStarUpType.SPE_COUNTRY_HERO)
            {
                nationIcon.material = null;
                nationIcon.gameObject.SetActive(true);
                nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation((HeroCountryType)info.DetailId));
                icon.material = grey;

                // Stars 1 to 3 pick their matching fragment sprite. Any other value, such as 4, 6
                // or 0, uses the fourth.
                switch (info.Star)
                {
                    case 1:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_1");
                        break;
                    case 2:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_2");
                        break;
                    case 3:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_3");
                        break;
                    default:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_4");
                        break;
                }
            }
            else if (info.Type == HeroStarUpType.ALL_HERO)
            {
                nationIcon.gameObject.SetActive(false);
                icon.material = grey;

                switch (info.Star)
                {
                    case 1:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_1");
                        break;
                    case 2:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_2");
                        break;
                    case 3:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_3");
                        break;
                    default:
                        icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_4");
                        break;
                }
            }

            // The star strip's image and its width both come from config for this star count. The
            // width is applied horizontally with the current anchors.
            HeroStarDisplayConfigData starDisplayData = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(info.Star);

            star.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(starDisplayData.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, starDisplayData.ImageLength);

            numLabel.text = string.Format("{0}/{1}", currentCount, info.NumNeed);
            // The fill ratio is the owned count over the needed count. For example, 3 of 5 gives
            // 0.6, and 7 of 5 gives 1.4, which Image.fillAmount clamps to 1.
            progress.fillAmount = (float)currentCount / (float)info.NumNeed;

            // Availability affects only the add button: it is colored and pulsing when available,
            // and gray and paused mid-fade otherwise.
            if (isAvailable)
            {
                plus.material = null;
                shineAni.Play();
            }
            else
            {
                plus.material = grey;
                shineAni.Pause();
            }

            // Runs last, so it overrides the icon materials set by the type branches above. While
            // short of NumNeed, the icon and stars are gray and the add button is shown. At or
            // above NumNeed, for example 5/5, both are drawn normally and the button is hidden.
            if (currentCount < info.NumNeed)
            {
                icon.material = grey;
                star.material = grey;

                plus.gameObject.SetActive(true);
            }
            else
            {
                icon.material = null;
                star.material = null;

                plus.gameObject.SetActive(false);
            }
        }
    }
}
