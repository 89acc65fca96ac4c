/*
 * Read-only description of a hero fragment item, copied field by field from HeroFragData, with the
 * compose type and country converted to enums. The two star display properties share one star
 * display config, loaded for Star on the first read of either and then cached. Star is only set in
 * the constructor, so the cached config stays matched to it. The localized name and description
 * are formatted from their tags on every read.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using BELVOLOR;

namespace BELVOLOR
{
    public class HeroFragInfo
    {
        /// <summary>
        /// Null until StarImageWidth or StarImage is first read; shared by both.
        /// </summary>
        HeroStarDisplayConfigData _hsDisplayConfig;

        public int Id
        {
            get;
            private set;
        }
        public string NameTag
        {
            get;
            private set;
        }
        public string RefName
        {
            get;
            private set;
        }
        public HeroFragType ComposeType
        {
            get;
            private set;
        }
        public int ComposeId
        {
            get;
            private set;
        }
        public string DesTag
        {
            get;
            private set;
        }
        public string RefDes
        {
            get;
            private set;
        }
        //图标路径
        public string IconPath
        {
            get;
            private set;
        }
        //英雄碎片数量
        public int FragCount
        {
            get;
            private set;
        }
        public int Star
        {
            get;
            private set;
        }
        public HeroCountryType Country
        {
            get;
            private set;
        }

        public string LocalName
        {
            get { return LocalizationHelper.FormatString(NameTag); }
        }
        public string LocalDes
        {
            get { return LocalizationHelper.FormatString(DesTag); }
        }

        public int StarImageWidth
        {
            get
            {
                if (_hsDisplayConfig == null)
                {
                    _hsDisplayConfig = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(Star);
                }
                return _hsDisplayConfig.ImageLength;
            }
        }

        public Sprite StarImage
        {
            get 
            {
                if (_hsDisplayConfig == null)
                {
                    _hsDisplayConfig = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(Star);
                }
                // Only the config is cached; the sprite is requested from UISpriteManager by the
                // config's image path on every read.
                return MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(_hsDisplayConfig.DisplayImagePath);
            }
        }

        /// <summary>
        /// Copies every field from the fragment data; no value is checked or derived beyond the two
        /// enum casts.
        /// </summary>
        public HeroFragInfo(HeroFragData fragData)
        {
            Id = fragData.Id;
            NameTag = fragData.NameTag;
            RefName = fragData.RefName;
            ComposeType = (HeroFragType)fragData.ComposeType;
            ComposeId = fragData.ComposeId;
            DesTag = fragData.DesTag;
            RefDes = fragData.RefDes;
            IconPath = fragData.IconPath;
            FragCount = fragData.FragCount;
            Star = fragData.Star;
            Country = (HeroCountryType)fragData.Country;
        }
    }
}
