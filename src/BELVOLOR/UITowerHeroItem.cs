/*
 * Fills one boss entry in a tower floor view. On the first RefreshHeroItemUI call it looks up its
 * child widgets by path. Each refresh then writes the boss icon, nation badge, level, star strip
 * and killed marker from the BossInfo passed in. Setup is lazy and guarded by _isInit, so callers
 * only ever need to call the refresh method.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITowerHeroItem : DecorateMono
    {
        private Image _heroIcon;
        private Image _frame;
        private Image _heroCountry;
        private Text _heroLevel;
        private GameObject _isKilledIcon;
        private RectTransform _starsRect;
        private Image _stars;
        
        /// <summary>
        /// Keeps the data from the latest refresh; the widget assignments below read from these
        /// fields rather than from the parameters.
        /// </summary>
        private BossInfo _bossInfoData;
        private bool _isKill;

        /// <summary>
        /// Set at the end of Init and checked by RefreshHeroItemUI, so the child lookup and the
        /// click listener setup run once per instance.
        /// </summary>
        private bool _isInit;
        void Init()
        {
            LoadContent();
            // The killed marker starts hidden; each refresh then sets it explicitly.
            _isKilledIcon.SetActive(false);

            UIEventListener.Get(_heroIcon.gameObject).OnClick = delegate (GameObject target, PointerEventData eventData)
            {
               
            };
            
            _isInit = true;
        }

        private void LoadContent()
        {
            _heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _heroLevel = UIUtil.FindComponent<Text>(transform, "level");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            // The same "stars" child is fetched twice: as a RectTransform so its width can be
            // resized, and as an Image so its sprite can be swapped.
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _isKilledIcon = UIUtil.FindComponent<Transform>(transform, "killed").gameObject;
           
        }

        public void RefreshHeroItemUI(BossInfo bossInfo, bool isKilled)
        {
            if(!_isInit) Init();

            _bossInfoData = bossInfo;
            _isKill = isKilled;
            
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_bossInfoData.BossTemplate.IconPath);
            
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_bossInfoData.BossTemplate.IconPath);
            // The frame always uses the green rarity sprite, whatever the boss data holds.
            _frame.sprite = UIUtil.GetHeroRarityFrame(ERarity.GREEN);
            _heroCountry.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                    UIUtil.GetColoredNationIconSpriteNameByHeroNation(_bossInfoData.BossTemplate.CountryType));

            _heroLevel.text = _bossInfoData.UserData.Level.ToString();

            // The template's star count selects a display config, which supplies both the strip
            // image and its width; the two are applied together so the sprite and the rect size
            // come from the same entry.
            var heroStarDisplayConfigData = MMLib.HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(_bossInfoData.BossTemplate.Star);
            _stars.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroStarDisplayConfigData.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroStarDisplayConfigData.ImageLength);
            
          
            
            // Both branches set the marker, because the same item can be refreshed again with a
            // different kill state.
            if (_isKill)
            {
                _isKilledIcon.SetActive(true);
            }
            else
            {
                _isKilledIcon.SetActive(false);
            }
        }
    }
}
