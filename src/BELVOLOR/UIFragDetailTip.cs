/*
 * Fills a hero-fragment detail panel and lets the player act on it. RefreshUI binds the child
 * widgets on its first call and stores the fragment data and owned count in fields. It then draws
 * the name, icon, nation, stars and description. It grows the panel and shows a summon button only
 * when enough fragments are owned and the view is the bag. The two click handlers read the stored
 * fields, so they act on the fragment from the latest RefreshUI: one raises a summon event, the
 * other swaps the tip window for the hero's info window.
 */
namespace BELVOLOR
{
    using UnityEngine;
    using UnityEngine.UI;
    using MMLib;
    using MMLib.UI;

    public class UIFragDetailTip : DecorateMono
    {
        Text _fragName;
        Image _fragIcon;
        Image _fragCountry;
        Text _fragSummary;
        Text _fragDes;
        GameObject _fragSummonBtn;
        RectTransform _starsRect;
        Image _stars;
        /// <summary>
        /// Panel height read once at load. Resizing always starts from this base, so repeated
        /// refreshes never stack the extra 80 units.
        /// </summary>
        float _rectHeight;
        RectTransform _rectTransform;
        bool _isInit = false;
        bool _IsCanSummon;

        HeroFragInfo _heroFragData;
        int _userFragCount;

        /// <summary>
        /// Runs once, from the first RefreshUI. The summon button starts hidden until RefreshUI
        /// decides whether the owned fragments suffice.
        /// </summary>
        void Initialize()
        {
            LoadContent();

            _fragSummonBtn.SetActive(false);

            // Raises message id 0 carrying the stored fragment and owned count, so a later
            // RefreshUI changes what this click sends.
            UIEventListener.Get(_fragSummonBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                //合成碎片
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FragSummonTipEventArgs(0, _heroFragData, _userFragCount));
            };

            //英雄详情
            UIEventListener.Get(_fragIcon.gameObject).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                // Looks up the hero that this fragment composes into. If no template exists for
                // ComposeId, the click does nothing.
                int heroTemplateId = _heroFragData.ComposeId;

                var heroInfoTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(heroTemplateId);

                if (heroInfoTemplate != null)
                {
                    // The tip window is closed first, then the info window opens with a fresh hero
                    // instance built from the template.
                    DQWindowManager.Instance.CloseWindow<UITipWindow>();
                    var argsWindow = new UIHeroInfoWindowData { DetailHeroInfo = HUSingleton<HeroManager>.Instance.GetNewHeroInstance(heroInfoTemplate) };
                    DQWindowManager.Instance.OpenWindow<UIHeroInfoWindow>(argsWindow);
                }
            };

            _isInit = true;


        }

        void LoadContent()
        {
            _fragName = UIUtil.FindComponent<Text>(transform, "fragName");
            _fragIcon = UIUtil.FindComponent<Image>(transform, "fragItem/Icon");
            _fragCountry = UIUtil.FindComponent<Image>(transform, "fragItem/countryIcon");
            _fragSummary = UIUtil.FindComponent<Text>(transform, "fragDes");
            _fragDes = UIUtil.FindComponent<Text>(transform, "fragDes");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "fragItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "fragItem/stars");
            _fragSummonBtn = UIUtil.FindComponent<Transform>(transform, "summonButton").gameObject;

            _rectTransform = GetComponent<RectTransform>();
            // Captured before any resize, so it holds the unexpanded height.
            _rectHeight = _rectTransform.rect.height;
        }


        public void RefreshUI(HeroFragInfo heroFragData, int fragCount, ShowCondition showCondition)
        {
            if (!_isInit)
            {
                Initialize();
            }
            _heroFragData = heroFragData;
            _userFragCount = fragCount;

            _fragName.text = _heroFragData.LocalName;
            _fragIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_heroFragData.IconPath);
            _fragSummary.text = _heroFragData.LocalDes;
            // The panel is reused, so the nation icon is turned back on for any nation other than
            // NONE and hidden for NONE.
            if (_heroFragData.Country != HeroCountryType.NONE)
            {
                _fragCountry.gameObject.SetActive(true);
                _fragCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_heroFragData.Country));
            }
            else
            {
                _fragCountry.gameObject.SetActive(false);
            }
            _stars.sprite = _heroFragData.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _heroFragData.StarImageWidth);

            //碎片足够
            _IsCanSummon = (_userFragCount >= _heroFragData.FragCount) ? true : false;

            //是否显示合成按钮
            if (_IsCanSummon && (showCondition == ShowCondition.Bag))
            {
                // Example: with FragCount 30, owning 30 in the Bag view adds 80 to the base height
                // and shows the button. Owning 29, or any other view, restores the base height and
                // hides the button.
                _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight + 80);
                _fragSummonBtn.SetActive(true);
            }
            else
            {
                _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight);
                _fragSummonBtn.SetActive(false);
            }
        }
    }
}
