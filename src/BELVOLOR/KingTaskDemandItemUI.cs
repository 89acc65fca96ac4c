/*
 * Shows one requirement of a king task as an icon whose look depends on the demand type. A star
 * demand uses a fixed star sprite plus a number. A country or major demand uses the matching hero
 * icon and hides the number. RefreshUI finds the child components and wires the press handlers on
 * its first call, then sets a tick for whether the demand is met. It also fills a hint text that
 * shows only while the icon is held down.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class KingTaskDemandItemUI:DecorateMono
    {
        Text lvlLabel;
        Image icon;
        Transform hintPad;
        Text hintLabel;
        Image tick;

        KingTaskDemand thisDemand;

        bool _isInit=false;
        /// <summary>
        /// Runs once, from the first RefreshUI. LoadContent must come first because the listeners
        /// are attached to the icon's game object.
        /// </summary>
        void init()
        {
            LoadContent();
            _isInit = true;

            // Pressing shows the hint pad and releasing hides it, so the hint is visible only
            // while the icon is held.
            UIEventListener.Get(icon.gameObject).OnDown = (a,b)=>
                {
                    hintPad.gameObject.SetActive(true);
                };
            UIEventListener.Get(icon.gameObject).OnUp = (a, b) =>
            {
                hintPad.gameObject.SetActive(false);
            };
        }
        void LoadContent()
        {
            // The icon is the Image on this object itself; the other widgets are found by child
            // path.
            icon = transform.GetComponent<Image>();
            lvlLabel = transform.FindComponent<Text>("lvlLabel");
            hintLabel = transform.FindComponent<Text>("hintPad/desLabel");
            hintPad = transform.FindComponent<Transform>("hintPad");
            tick = transform.FindComponent<Image>("tick");
        }
        public void RefreshUI(KingTaskDemand demand,bool isFulfilled)
        {
            if (!_isInit)
            {
                init();
            }
            thisDemand = demand;
            tick.gameObject.SetActive(isFulfilled);
            // A demand type that is neither Star nor Country falls to the else branch, where
            // DetailID is read as a HeroMajorType.
            if (thisDemand.DemandType == KingTaskDemandType.Star)
            {

                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_characterstar_2");
                lvlLabel.gameObject.SetActive(true);
                // For Star, DetailID is a key into the star display config, so the number shown is
                // the config's DisplayStar, not DetailID itself.
                var config = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(thisDemand.DetailID);
                lvlLabel.text = config.DisplayStar.ToString();
                hintLabel.text = LocalizationHelper.FormatString("Local_CS_JG_39", config.DisplayStar);
            }
            else if (thisDemand.DemandType == KingTaskDemandType.Country)
            {
                // For Country, DetailID is cast to HeroCountryType to choose both the icon and the
                // hint text.
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation((HeroCountryType)thisDemand.DetailID));
                lvlLabel.gameObject.SetActive(false);
                hintLabel.text = LocalizationHelper.FormatString("Local_CS_JG_40", ((HeroCountryType)thisDemand.DetailID).GetHeroCountryName());
            }
            else
            {
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor((HeroMajorType)thisDemand.DetailID));
                lvlLabel.gameObject.SetActive(false);
                hintLabel.text = LocalizationHelper.FormatString("Local_CS_JG_41", ((HeroMajorType)thisDemand.DetailID).GetHeroMajorName());
            }
        }
    }
}
