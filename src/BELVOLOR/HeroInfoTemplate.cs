/*
 * Turns a HeroTemplateData row into a hero template with protected setters. The constructor copies
 * the row's fields, casts the int codes to enums and turns the training flag into a bool, then the
 * base class takes the shared actor columns. AttackType is worked out from MajorType, the story
 * and title strings are localized on every read, and the star display values come from a config
 * looked up by Star. That config is fetched the first time any of the three star properties is
 * read, then cached in _hsDisplayConfig.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using Gamelogic;

namespace BELVOLOR
{
    /// <summary>
    /// 英雄模板数据
    /// </summary>
    public class HeroInfoTemplate : BaseActorInfoTemplate
    {
        //英雄Id
        public int HeroId { get; protected set; }
        //英雄星级
        public int Star { get; protected set; }
        //主类型
        public HeroMajorType MajorType { get; protected set; }
        //国家
        public HeroCountryType CountryType { get; protected set; }
        //头像Id
        public int IconId { get; protected set; }
        //头像路径
        public string IconPath { get; protected set; }
        //成长映射表
        public int[] PowerMap { get; protected set; }
        //进阶组Id
        public int StarUpId { get; protected set; }
        //拥有下一阶的Id
        public int NextHeroId { get; protected set; }
        //英雄故事Id
        public string StoryTag { get; protected set; }

        //尊号
        public string TitleTag { get; protected set; }

        public ERarity Rarity { get; protected set; }

        public bool AvailableInTraining { get; protected set; }

        /// <summary>
        /// Archer, Assassin and Warrior give Phy. Every other MajorType, including an int with no
        /// named enum member, gives Mag.
        /// </summary>
        public AtkType AttackType
        {
            get
            {
                if (MajorType == HeroMajorType.Archer||MajorType==HeroMajorType.Assassin||MajorType==HeroMajorType.Warrior)
                {
                    return AtkType.Phy;
                }
                return AtkType.Mag;
            }           
        }

        //英雄故事
        public string LocalStory
        {
            get
            {
                // Formatted again on every read; the result is not cached.
                return LocalizationHelper.FormatString(StoryTag);
            }
        } 

        //尊号
        public string LocalTitle
        {
            get
            {
                return LocalizationHelper.FormatString(TitleTag);
            }
        }

        /// <summary>
        /// Filled by whichever of StarImageWidth, StarImage or DisplayStar is read first, and never
        /// refreshed afterwards. If the lookup returns null, the field stays null, the next read
        /// repeats the lookup, and the dereference below throws.
        /// </summary>
        HeroStarDisplayConfigData _hsDisplayConfig;
        /// <summary>
        /// 星星贴图宽度
        /// </summary>
        public int StarImageWidth
        {
            get
            {
                if (_hsDisplayConfig==null)
                {
                    _hsDisplayConfig = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(this.Star);
                }
                return _hsDisplayConfig.ImageLength;
            }
        }

		/// <summary>
		/// 星星贴图
		/// </summary>
		public Sprite StarImage
        {
            get
            {
                if (_hsDisplayConfig==null)
                {
                    _hsDisplayConfig = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(this.Star);
                }
                // Only the config is cached; the sprite is fetched through the sprite manager on
                // every read.
                return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_hsDisplayConfig.DisplayImagePath);
            }
        }

        /// <summary>
        /// 显示星星数量
        /// </summary>
        public int DisplayStar
        {
            get
            {
                if (_hsDisplayConfig==null)
                {
                    _hsDisplayConfig = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(this.Star);
                }
                return _hsDisplayConfig.DisplayStar;
            }
        }

        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="templateData"></param>
        public HeroInfoTemplate(HeroTemplateData templateData) : base(templateData)
        {
            this.HeroId = templateData.HeroId;
            this.Star = templateData.Star;
            this.IconId = templateData.IconId;
            this.IconPath = templateData.IconPath;
            // These enum casts do no range check, so an unknown code becomes an enum value with no
            // named member.
            this.MajorType = (HeroMajorType)templateData.MajorType;
            this.CountryType = (HeroCountryType)templateData.CountryType;
            // Copies the array reference, so the template and the row share a single array.
            this.PowerMap = templateData.PowerMap;
            this.StarUpId = templateData.StarUpId;
            this.NextHeroId = templateData.NextHeroId;
            this.StoryTag = templateData.StoryTag;
            this.Rarity = (ERarity)templateData.Rarity;
            this.TitleTag = templateData.TitleTag;
            // Only the value 1 counts as true.
            this.AvailableInTraining = (templateData.AvailableInTraining == 1);
        }

    }
}
