/*
 * Holds one reward for display as a RewardType tag, a count, an optional description and one
 * type-specific detail object. Each typed constructor sets Type to match its argument and fills
 * only the detail field for that type, so readers branch on Type before reading a detail field.
 * Constructors that take no count leave Count at 0, which callers such as CommonRewardHelper fill
 * in with an object initializer. The frame and hang-up box constructors also leave RewardDes null.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using LocalizationHelper = MMLib.LocalizationHelper;

namespace BELVOLOR
{
    public class CommonReward
    {
        /// <summary>
        /// Decides which detail field is filled; GetRewardFrameSprite and the helper conversions
        /// branch on it.
        /// </summary>
        public RewardType Type; //统一管理
        /// <summary>
        /// A double, so merged gold and diamond totals keep their sum; ShopItemData2Commodity
        /// truncates it to int.
        /// </summary>
        public double Count;   //数量
        public string RewardDes;//奖励描述    

        //以下是具体信息
        public HeroFragInfo heroFragInfo;
        public HeroInfo heroInfo;
        public EquipInfo equipInfo;
        public ItemInfo itemInfo;//道具信息
        public EquipBoxInfo equipBoxInfo;
        public PetBoxInfo petBoxInfo;
        public PetFragInfo petFragInfo;

        public HangUpBoxInfo hangUpboxInfo; //挂机宝箱信息

        public int frameId;//头像框信息

        /// <summary>
        /// Used for currencies, which need no detail object; the detail fields stay null.
        /// </summary>
        public CommonReward(RewardType type, double value, string des = null)
        {
            Type = type;
            Count = value;
            RewardDes = des;
        }

        /// <summary>
        /// A hero reward carries no count, so Count stays 0 unless a caller sets it.
        /// </summary>
        public CommonReward(HeroInfo hero, string des = null)
        {
            Type = RewardType.英雄;
            heroInfo = hero;
            RewardDes = des;
        }

        public CommonReward(HeroFragInfo frag, int value, string des = null)
        {
            Type = RewardType.英雄碎片;
            heroFragInfo = frag;
            Count = value;
            RewardDes = des;
        }

        public CommonReward(EquipInfo equip, string des = null)
        {
            Type = RewardType.装备;
            equipInfo = equip;
            RewardDes = des;
        }

        public CommonReward(ItemInfo item, double value, string des = null)
        {
            Type = RewardType.道具;
            itemInfo = item;
            Count = value;
            RewardDes = des;
        }

        public CommonReward(EquipBoxInfo boxInfo, string des = null)
        {
            Type = RewardType.装备宝箱;
            this.equipBoxInfo = boxInfo;
            RewardDes = des;
        }

        public CommonReward(PetBoxInfo boxInfo, string des = null)
        {
            Type = RewardType.宠物宝箱;
            this.petBoxInfo = boxInfo;
            RewardDes = des;
        }

        public CommonReward(PetFragInfo petFragData, string des = null)
        {
            Type = RewardType.宠物碎片;
            this.petFragInfo = petFragData;
            RewardDes = des;
        }
        
        //头像框数据
        public CommonReward(int frameIdData)
        {
            Type = RewardType.头像框;
            frameId = frameIdData;
        }
        
        public CommonReward(HangUpBoxInfo boxData)
        {
            Type = RewardType.挂机宝箱;
            hangUpboxInfo = boxData;
        }
        
        /// <summary>
        /// Leaves Type at its default and every field unset; callers such as Commodity2ShopItemData
        /// assign the fields one by one.
        /// </summary>
        public CommonReward()
        {
            
        }
    }
}
