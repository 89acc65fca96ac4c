/*
 * Holds the tavern window's state: the selected egg, refresh cost, ticket count, the source page
 * (SourcePageEnum.城堡 by default), the egg list, and the pool items with their prefetched hero
 * data.
 */
using System.Collections.Generic;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class TavernWindowData : UIBaseData
    {
        public TavernHeroInfo CurrentHeroInfo;
        public int CurrentRefreshCost;
        public int RecruitTickets;
        public SourcePageEnum source = SourcePageEnum.城堡;
        
        //英雄数据
        public List<TavernHeroInfo> TavernHeroList=new List<TavernHeroInfo>();
        
        public List<TavernPoolHeroItem> poolItems=new List<TavernPoolHeroItem>();
        //提前获取的英雄信息
        public List<HeroInfo> poolDatas = new List<HeroInfo>();
    }
}
