/*
 * Carries one tavern hero egg's data and the event that passes it to a detail view. Eggs sort by
 * UserHeroEggId through CompareTo.
 */
using System;

namespace BELVOLOR
{
    
    public class ShowTavernHeroDetailEventArgs:MMLib.MMMessageEventArgs
    {
        public TavernHeroInfo HeroInfo;

        public ShowTavernHeroDetailEventArgs(int msgId,TavernHeroInfo info):base(msgId,"UI2UI")
        {
            HeroInfo = info;
        }
    }
    
    public class TavernHeroInfo:IComparable
    {
        public int UserHeroEggId;       //玩家的英雄蛋id
        public string HeroName;              //英雄名字
        public string HeroStory;
        public HeroCountryType HeroCountry;
        public int AccelerateDiamondCost;       //加速获取  钻石数量
        public int RemainTrainSec;              //剩余训练时间
        public TavernHeroStateEnum HeroState;
        
        public int CompareTo(object b)
        {
            // Casts the argument directly, so any other type throws InvalidCastException and null
            // throws NullReferenceException. Ids 3 and 7 give a negative result.
            return UserHeroEggId.CompareTo(((TavernHeroInfo)b).UserHeroEggId);
        }
        
    }
}
