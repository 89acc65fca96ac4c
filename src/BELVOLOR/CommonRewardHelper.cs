/*
 * Converts rewards between server reward data, shop commodity records and CommonReward, and opens
 * popups that list rewards. Each conversion switches on a RewardType value and looks up the detail
 * object by type detail id through the GoodDataManager, EquipManager or PetManager singletons. It
 * then fills RewardDes from that object's localized name or description. Both show methods pass
 * the list to the same UIMessageBoxPopup window and differ only in message type and title.
 * SortCommomRewardList folds scattered gold and diamond entries into one total each, and the
 * sprite and name lookups branch on the same RewardType values.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 合并所有奖励相关操作
    /// </summary>
    public class CommonRewardHelper
    {
        #region ShowReward

        /// <summary>
        /// 展现较少的奖励，横向排列
        /// </summary>
        /// <param name="rewardList"></param>
        public void ShowRewardLess(List<CommonReward> rewardList)
        {
            MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
            messageBoxPopupData.MessageType = MessageBoxType.青灰获取物品弹窗;
            messageBoxPopupData.RewardList = rewardList;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
        }

        /// <summary>
        /// Opens the same popup as ShowRewardLess with the scrolling message type; the title
        /// defaults to "奖励".
        /// </summary>
        public void ShowRewardMore(List<CommonReward> rewardList, string title = "奖励")
        {
            MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
            messageBoxPopupData.MessageType = MessageBoxType.滚动物品获取弹窗;
            messageBoxPopupData.RewardList = rewardList;
            messageBoxPopupData.Title = title;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
        }
        #endregion

        #region Data convert

        /// <summary>
        /// gs的数据转为UI需要的数据
        /// </summary>
        /// <param name="gsData"></param>
        /// <returns></returns>
        public static CommonReward GsReward2CommonReward(CommonRewardData gsData,int mulNum = 1)
        {
            // gsData.Type is an int compared against enum casts. A type with no case, such as 英雄,
            // returns null, so callers must check for it. mulNum multiplies each count: Good.Num 3
            // with mulNum 2 gives Count 6.
            switch (gsData.Type)
            {
                case (int)RewardType.钻石:
                    return new CommonReward(RewardType.钻石, gsData.Diamond * mulNum);
                case (int)RewardType.金币:
                    return new CommonReward(RewardType.金币, gsData.Gold * mulNum);
                case (int)RewardType.道具:
                    // The item info is looked up twice, once for the constructor and once for the
                    // description.
                    return new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo(gsData.Good.TypeDetailID), gsData.Good.Num * mulNum)
                    {RewardDes = HUSingleton<GoodDataManager>.Instance.GetItemInfo(gsData.Good.TypeDetailID).LocalName};
                case (int)RewardType.英雄碎片:
                    return new CommonReward(HUSingleton<GoodDataManager>.Instance.GetFragInfo(gsData.Good.TypeDetailID), gsData.Good.Num * mulNum)
                    {RewardDes = HUSingleton<GoodDataManager>.Instance.GetFragInfo(gsData.Good.TypeDetailID).LocalName};
                case (int) RewardType.装备:
                    // Count is taken from mulNum alone and Good.Num is not read, so mulNum 1 gives
                    // Count 1. A new equip instance is also built a second time to read its name
                    // tag.
                    return new CommonReward(HUSingleton<EquipManager>.Instance.GetNewEquipInstance(gsData.Good.TypeDetailID))
                    {
                        Count = mulNum,
                        RewardDes = LocalizationHelper.FormatString(HUSingleton<EquipManager>.Instance.GetNewEquipInstance(gsData.Good.TypeDetailID).EquipTemplate.NameTag)
                    };
                case (int) RewardType.装备宝箱:
                    // The box is looked up again after construction so its NameTag can be
                    // formatted with Star as the argument.
                    CommonReward reward = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(gsData.Good.TypeDetailID))
                    {
                        Count = gsData.Good.Num * mulNum
                    };
                    var box = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(gsData.Good.TypeDetailID);
                    reward.RewardDes = LocalizationHelper.FormatString(box.NameTag, box.Star);
                    return reward;

                case (int) RewardType.宠物碎片:
                {
                    var fradata = HUSingleton<PetManager>.Instance.GetPetFratInfo(gsData.Good.TypeDetailID);
                    // The pet fragment's LocalDes becomes RewardDes; GetGsGoodDataName uses
                    // LocalName for the same type.
                    return new CommonReward(fradata, fradata.LocalDes)
                    {
                        Count = gsData.Good.Num * mulNum
                    };
                }

                case (int) RewardType.宠物宝箱:
                {
                    var boxData = HUSingleton<PetManager>.Instance.GetPetBoxInfo(gsData.Good.TypeDetailID);
                    return new CommonReward(boxData, boxData.LocalDes)
                    {
                        Count = gsData.Good.Num * mulNum
                    };
                }

                case (int) RewardType.头像框:
                    // The detail id is used directly as the frame id; Count stays 0 and RewardDes
                    // stays null.
                    return new CommonReward(gsData.Good.TypeDetailID);
                
                case (int) RewardType.挂机宝箱:
                    // RewardDes is not set in this case, so it stays null.
                    return new CommonReward(HUSingleton<GoodDataManager>.Instance.GetHangUpBoxInfo(gsData.Good.TypeDetailID))
                    {
                        Count = gsData.Good.Num * mulNum
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// 将一个奖励列表中的金币和钻石合并
        /// </summary>
        /// <param name="list"></param>
        public static List<CommonReward> SortCommomRewardList(List<CommonReward> list)
        {
            // Non-currency entries keep their input order, and the merged gold total and then the
            // diamond total are appended at the end. For example, gold 100, item A, gold 50 and
            // diamond 20 become item A, gold 150 and diamond 20. The merged entries are new
            // objects without RewardDes.
            double gold = 0;
            double other = 0;
            List<CommonReward> result = new List<CommonReward>();
            foreach (var commonReward in list)
            {
                if (commonReward.Type == RewardType.金币)
                {
                    gold += commonReward.Count;
                }
                else if (commonReward.Type == RewardType.钻石)
                {
                    other += commonReward.Count;
                }
                else
                {
                    result.Add(commonReward);
                }
            }

            // A total of 0 adds no entry. This covers a list with no gold and also counts that
            // cancel, such as +5 and −5.
            if (gold != 0)
            {
                result.Add(new CommonReward(RewardType.金币, gold));
            }
            if (other != 0)
            {
                result.Add(new CommonReward(RewardType.钻石, other));
            }
            return result;
        }

        /// <summary>
        /// ShopItemData转换为Commodity 
        /// </summary>
        /// <param name="sdata"></param>
        public static Commodity ShopItemData2Commodity(ShopItemData sdata)
        {
            // CommodityId is always 1. Only hero fragments and items keep their type and detail
            // id; every other reward type is written as 金币 with detail id 0.
            Commodity commodity = new Commodity();
            commodity.CommodityId = 1;
            if (sdata.reward.Type == RewardType.英雄碎片)
            {
                commodity.CommodityType = (int)RewardType.英雄碎片;
                commodity.CommodityTypeDetailId = sdata.reward.heroFragInfo.Id;
            }
            else if(sdata.reward.Type == RewardType.道具)
            {
                commodity.CommodityType = (int)RewardType.道具;
                commodity.CommodityTypeDetailId = sdata.reward.itemInfo.ItemId;
            }
            else
            {
                commodity.CommodityType = (int)RewardType.金币;
                commodity.CommodityTypeDetailId = 0;
            }

            // Truncates the double count, so 2.7 becomes 2.
            commodity.CommodityAmount = (int)sdata.reward.Count;

            // Only three pages set ConsumeType (2, 3 or 4); any other page leaves the Commodity
            // default. ConsumeTypeDetailId is not set here.
            if (sdata.belongPage == ShopPageEnum.普通商店)
            {
                commodity.ConsumeType = 2;
            }
            else if (sdata.belongPage == ShopPageEnum.祭坛商店)
            {
                commodity.ConsumeType = 3;
            }else if (sdata.belongPage == ShopPageEnum.竞技商店)
            {
                commodity.ConsumeType = 4;
            }

            commodity.ConsumeAmount = sdata.price;
            commodity.TimeLimit = sdata.remainNum;

            return commodity;
        }

        /// <summary>
        /// Commodity转换为ShopItemData
        /// </summary>
        /// <param name="item"></param>
        /// <param name="shopType"></param>
        /// <returns></returns>
        public static ShopItemData Commodity2ShopItemData(Commodity item, int shopType)
        {
            // shopType values 1 to 5 map to pages, and each copies TimeLimit into remainNum. Any
            // other value leaves belongPage and remainNum at their defaults.
            ShopItemData itemData = new ShopItemData();
            itemData.PostionID = item.CommodityId;
            switch (shopType)
            {
                case 1:
                    itemData.belongPage = ShopPageEnum.普通商店;
                    itemData.remainNum = item.TimeLimit;
                    break;
                case 2:
                    itemData.belongPage = ShopPageEnum.祭坛商店;
                    itemData.remainNum = item.TimeLimit;
                    break;
                case 3:
                    itemData.belongPage = ShopPageEnum.竞技商店;
                    itemData.remainNum = item.TimeLimit;
                    break;
                case 4:
                    itemData.belongPage = ShopPageEnum.许愿商店;
                    itemData.remainNum = item.TimeLimit;
                    break;
                case 5:
                    itemData.belongPage = ShopPageEnum.公会商店;
                    itemData.remainNum = item.TimeLimit;
                    break;
            }

            itemData.price = item.ConsumeAmount;

            // The reward is filled field by field. Commodity types not listed here, such as 金币, 钻石
            // or 头像框, leave Type at its default, Count at 0 and no detail object. For 装备宝箱 the
            // description comes from box.LocalDes, not from the NameTag and Star formatting used
            // in GsReward2CommonReward.
            CommonReward reward = new CommonReward();
            if (item.CommodityType == (int)RewardType.道具)
            {
                reward.Type = RewardType.道具;
                reward.itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(item.CommodityTypeDetailId);
                reward.Count = item.CommodityAmount;
                reward.RewardDes = reward.itemInfo.LocalName;
            }
            else if (item.CommodityType == (int)RewardType.英雄碎片)
            {
                reward.Type = RewardType.英雄碎片;
                reward.heroFragInfo = HUSingleton<GoodDataManager>.Instance.GetFragInfo(item.CommodityTypeDetailId);
                reward.Count = item.CommodityAmount;
                reward.RewardDes = reward.heroFragInfo.LocalName;
            }else if (item.CommodityType == (int) RewardType.装备)
            {
                EquipInfo equipInfo = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(item.CommodityTypeDetailId);
                reward.Type = RewardType.装备;
                reward.equipInfo = equipInfo;
                reward.Count = item.CommodityAmount;
                reward.RewardDes = LocalizationHelper.FormatString(reward.equipInfo.EquipTemplate.NameTag);
            }
            else if (item.CommodityType == (int) RewardType.宠物碎片)
            {
                reward.Type = RewardType.宠物碎片;
                var fradata = HUSingleton<PetManager>.Instance.GetPetFratInfo(item.CommodityTypeDetailId);
                reward.petFragInfo = fradata;
                reward.Count = item.CommodityAmount;
                reward.RewardDes = fradata.LocalDes;
            }
            else if (item.CommodityType == (int) RewardType.宠物宝箱)
            {
                reward.Type = RewardType.宠物宝箱;
                var boxData = HUSingleton<PetManager>.Instance.GetPetBoxInfo(item.CommodityTypeDetailId);
                reward.petBoxInfo = boxData;
                reward.Count = item.CommodityAmount;
                reward.RewardDes = boxData.LocalDes;
            }
            else if (item.CommodityType == (int) RewardType.装备宝箱)
            {
                reward.Type = RewardType.装备宝箱;
                var box = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(item.CommodityTypeDetailId);
                reward.equipBoxInfo = box;
                reward.Count = item.CommodityAmount;
                reward.RewardDes = box.LocalDes;
            }else if (item.CommodityType == (int) RewardType.挂机宝箱)
            {
                reward.Type = RewardType.挂机宝箱;
                var box = HUSingleton<GoodDataManager>.Instance.GetHangUpBoxInfo(item.CommodityTypeDetailId);
                reward.hangUpboxInfo = box;
                reward.Count = item.CommodityAmount;
                reward.RewardDes = box.LocalDes;
            }

            itemData.reward = reward;
            // 金币 and 钻石 are matched by their RewardType values. ConsumeType 4 uses
            // ConsumeTypeDetailId to pick one of four coin kinds. Any other ConsumeType or detail
            // id leaves coinType at its default. The four ifs test one value, so at most one of
            // them assigns.
            switch (item.ConsumeType)
            {
                case (int)RewardType.金币:
                    itemData.coinType = CoinEnum.金币;
                    break;
                case (int)RewardType.钻石:
                    itemData.coinType = CoinEnum.钻石;
                    break;
                case 4:
                    if (item.ConsumeTypeDetailId == 5)
                    {
                        itemData.coinType = CoinEnum.祭坛币;
                    }

                    if (item.ConsumeTypeDetailId == 8)
                    {
                        itemData.coinType = CoinEnum.竞技场币;
                    }

                    if (item.ConsumeTypeDetailId == 15)
                    {
                        itemData.coinType = CoinEnum.许愿币;
                    }

                    if (item.ConsumeTypeDetailId == 18)
                    {
                        itemData.coinType = CoinEnum.公会币;
                    }
                    break;
            }
            return itemData;
        }

        /// <summary>
        /// rewardType −1 is the only input that returns null. Types with no branch, such as 宠物碎片,
        /// 宠物宝箱 or 头像框, return the empty object from the line above with Type at its default and
        /// Count 0. rewardID is ignored for currencies.
        /// </summary>
        public static CommonReward SetCommonRewardFromData(int rewardType, int rewardID, int rewardValue)
        {
            CommonReward reward = new CommonReward();
            if (rewardType == -1)
            {
                return null;
            }

            if (rewardType == (int)RewardType.道具)
            {
                reward.Type = RewardType.道具;
                reward.itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(rewardID);
                reward.Count = rewardValue;
                reward.RewardDes = reward.itemInfo.LocalName;
            }
            else if (rewardType == (int)RewardType.英雄碎片)
            {
                reward.Type = RewardType.英雄碎片;
                reward.heroFragInfo = HUSingleton<GoodDataManager>.Instance.GetFragInfo(rewardID);
                reward.Count = rewardValue;
                reward.RewardDes = reward.heroFragInfo.LocalName;
            }
            else if (rewardType == (int) RewardType.装备)
            {
                reward.Type = RewardType.装备;
                reward.equipInfo = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(rewardID);
                reward.Count = rewardValue;
                reward.RewardDes = LocalizationHelper.FormatString(reward.equipInfo.EquipTemplate.NameTag);
            }
            else if (rewardType == (int) RewardType.钻石)
            {
                // For currencies the empty object is replaced by one from the currency
                // constructor, so RewardDes stays null.
                reward = new CommonReward(RewardType.钻石, rewardValue);
            }
            else if (rewardType == (int) RewardType.金币)
            {
                reward = new CommonReward(RewardType.金币, rewardValue);
            }
            else if (rewardType == (int) RewardType.装备宝箱)
            {
                reward.Type = RewardType.装备宝箱;
                reward.equipBoxInfo = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(rewardID);
                reward.Count = rewardValue;
                reward.RewardDes = LocalizationHelper.FormatString(reward.equipBoxInfo.NameTag,reward.equipBoxInfo.Star);
            }
            else if (rewardType == (int)RewardType.挂机宝箱)
            {
                reward.Type = RewardType.挂机宝箱;
                var box = HUSingleton<GoodDataManager>.Instance.GetHangUpBoxInfo(rewardID);
                reward.hangUpboxInfo = box;
                reward.Count = rewardValue;
                reward.RewardDes = box.LocalDes;
            }

            return reward;
        }
        #endregion

        /// <summary>
        /// Heroes use their template's rarity frame. Hero fragments of ComposeType Specify use the
        /// rarity of the hero template found by ComposeId, cast to int. Every other fragment and
        /// every other type gets the same fixed equipment frame sprite. For 英雄 the heroInfo field
        /// must be set, or reading its template throws.
        /// </summary>
        public static Sprite GetRewardFrameSprite(CommonReward reward)
        {
            if (reward.Type == RewardType.英雄)
            {
                return UIUtil.GetHeroRarityFrame(reward.heroInfo.HeroTemplate.Rarity);
            }
            else if (reward.Type == RewardType.英雄碎片)
            {
                if (reward.heroFragInfo.ComposeType == HeroFragType.Specify)
                {
                    int composeId = (int) reward.heroFragInfo.ComposeId;
                    return UIUtil.GetHeroRarityFrame(
                        HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(composeId).Rarity);
                }
                else
                {
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Equip","17_equipmentframe_1");
                }
            }
            else
            {
                return MMSingleton<UISpriteManager>.Instance.GetSprite("Equip","17_equipmentframe_1");
            }
        }
        
        
        
        /// <summary>
        /// 从gs的GoodData这种数据中获取该物品的本地化名字
        /// </summary>
        /// <param name="gsGoodData"></param>
        /// <returns></returns>
        public static string GetGsGoodDataName(GoodData gsGoodData)
        {
            // Currencies use fixed localization keys, and other types read the detail object's
            // name by TypeDetailID. Types with no case, such as 英雄 and 头像框, return an empty string
            // rather than null.
            switch (gsGoodData.Type)
            {
                case (int) RewardType.钻石:
                    return LocalizationHelper.FormatString("Local_Common_25");
                case (int) RewardType.金币:
                    return LocalizationHelper.FormatString("Local_Common_24");
                case (int) RewardType.道具:
                    return HUSingleton<GoodDataManager>.Instance.GetItemInfo(gsGoodData.TypeDetailID).LocalName;
                case (int) RewardType.英雄碎片:
                    return HUSingleton<GoodDataManager>.Instance.GetFragInfo(gsGoodData.TypeDetailID).LocalName;
                case (int) RewardType.装备:
                    // A fresh equip instance is built only to read its template name tag.
                    return LocalizationHelper.FormatString(HUSingleton<EquipManager>.Instance.GetNewEquipInstance(gsGoodData.TypeDetailID).EquipTemplate.NameTag);
                case (int) RewardType.装备宝箱:
                    EquipBoxInfo info = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(gsGoodData.TypeDetailID);
                    return LocalizationHelper.FormatString(info.NameTag,info.Star);
                case (int) RewardType.宠物碎片:
                    return HUSingleton<PetManager>.Instance.GetPetFratInfo(gsGoodData.TypeDetailID).LocalName;
                case (int) RewardType.宠物宝箱:
                    return HUSingleton<PetManager>.Instance.GetPetBoxInfo(gsGoodData.TypeDetailID).LocalName;
                case (int) RewardType.挂机宝箱:
                    return HUSingleton<GoodDataManager>.Instance.GetHangUpBoxInfo(gsGoodData.TypeDetailID).LocalName;
                default:
                    return "";
            }
        }
    }
}
