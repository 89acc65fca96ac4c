/*
 * Holds the hero select window's view mode, filter mode and selected values, the user's hero list
 * with its capacity, and a lazily filled gallery list. It also defines the per-cell records the
 * two scroll views bind to.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIHeroSelectWindowData : UIBaseData
    {
        public enum ShowType
        {
            MyHero,  //显示我拥有的英雄
            AllHero  //目前游戏中所有英雄，包括我没拥有的
        }

        public enum FilterType
        {
            Nation,  //按阵营显示
            Type     //按职业显示
        }

        public ShowType currentShowMode;       //显示模式
        public FilterType currentFilterType;   //按左侧的什么类型按钮来显示

        public HeroMajorType currentHeroType;  //当前选中的职业类型（当currentFilterType为Type时有效）
        public HeroCountryType currentNationType;//当前选中的阵营类型（当currentFilterType为Nation时有效）

        public int MaxHeroCap;                 //最大英雄数量（在布阵等允许的英雄数量有限的场合使用）

        public List<HeroInfo> myHeroDatas = new List<HeroInfo>();      //全部显示时，我拥有的英雄所有数据（包含重复）
        /// <summary>
        /// Stays empty until GetValidHeroInfoList first needs the gallery, and is loaded only while
        /// empty.
        /// </summary>
        public List<HeroInfo> galleryHeroDatas = new List<HeroInfo>(); //全部显示时，所有英雄的数据（包含重复）
    }

    public class HeroSelectLoopItemData : LoopScrollBaseData
    {
        public HeroInfo ThisHeroInfo;
    }

    /// <summary>
    /// The window sets AlreadyGet from the user's heroes, and it drives the gallery cell's mask.
    /// </summary>
    public class GalleryHeroLoopItemData : LoopScrollBaseData
    {
        public HeroInfo ThisHeroInfo;
        public bool AlreadyGet;
    }
}
