/*
 * Handles server responses for hero exchange, the wish pool, hero capacity, gold redemption,
 * ticket purchases, instances, king tasks and arena replays. Every handler does its work only when
 * CheckSuccess accepts the response's ReqStatus. On success it updates the player's state on
 * User.Me and converts protobuf messages into client-side view data. It then hands that data to
 * the UI in one of two ways: by opening a window through DQWindowManager, or by writing the data
 * to BlackBoard under a string key and casting an event with "Logic2UI". In the second case the
 * value must be written before the event is cast, because listeners read it by key. Several
 * handlers refresh a window that is already open instead of reopening it, and consume a one-shot
 * "StoreSourceID" to set where a newly opened window returns to.
 */
using System.Collections.Generic;
using BELVOLOR;
using Google.Protobuf.Collections;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        /// <summary>
        /// Applies a hero target exchange. It updates gold and items, returns equipment, replaces
        /// the exchanged hero with the server's copy, removes melted heroes and builds the data for
        /// the reward popup. Rewards appear in build order: gold, output items, returned equipment,
        /// any rebate, then the new hero last.
        /// </summary>
        private static void EMsgToCsfromGsHeroExchangeTarget(ResHeroTargetExchange resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Gold and item totals are applied before the popup is built, so the popup reports
                // results the player already holds.
                User.Me.UpdateGold(resData.Gold, false);
                User.Me.UpdateGoodDatas(resData.ItemList);
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.滚动物品获取弹窗;
                // Gold is added only when OutputGold is positive, so a zero amount produces no
                // gold entry.
                if (resData.OutputGold > 0)
                    data.RewardList.Add(new CommonReward(RewardType.金币, resData.OutputGold));
                for (int index = 0; index < resData.OutputItemList.Count; ++index)
                {
                    // Each output item is resolved to its local item info by TypeDetailID and
                    // paired with its count from the same entry.
                    var item = HUSingleton<GoodDataManager>.Instance.GetItemInfo(resData.OutputItemList[index].TypeDetailID);
                    var itemNum = resData.OutputItemList[index].Num;
                    data.RewardList.Add(new CommonReward(item, itemNum));
                }
                for (int index = 0; index < resData.UserEquipIDList.Count; ++index)
                {
                    // Equipment IDs not found on the player are skipped and add no reward entry.
                    EquipInfo equipById = User.Me.GetEquipById(resData.UserEquipIDList[index]);
                    if (equipById != null)
                    {
                        // The owner is cleared before the equipment is shown as a reward,
                        // detaching it from any hero.
                        equipById.SetOwner(null);
                        data.RewardList.Add(new CommonReward(equipById));
                    }
                }
                data.Title = LocalizationHelper.FormatString("Local_CS_JG_70");
                int userHeroId = resData.TargetHeroInfo.UserHeroID;
                // The existing hero is looked up by the target's UserHeroID and removed before the
                // server's copy is added. The player list therefore ends with the updated hero
                // instead of the stale one beside it.
                HeroInfo byId = User.Me.GetHeroById(userHeroId);
                User.Me.RemoveHero(byId);
                foreach (int heroId in resData.MeltHeroIDList)
                {
                    // Melted heroes are removed by ID after the target hero and before the new
                    // copy is added.
                    User.Me.RemoveHero(heroId);
                }

                // The returned hero object is kept so that it can be the last entry in the popup.
                HeroInfo newHero = User.Me.AddNewHero(resData.TargetHeroInfo);
                // The rebate is optional. When present, it is shown and the hero fragment data
                // carried in GetReward is applied as well.
                if (resData.RebateGoodShow != null)
                {
                    data.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.RebateGoodShow));
                    User.Me.UpdateGoodData(resData.GetReward.HeroFragmentData);
                }

                // GetReward is applied whether or not a rebate was present.
                User.Me.UpdateGetReward(resData.GetReward);
                data.RewardList.Add(new CommonReward(newHero));
                
                // The popup data must be on the blackboard before the event is cast, because the
                // listener reads it under this key.
                BlackBoard.WriteInfo("HeroAdvancedChangeOtherGoods", data);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(128, "Logic2UI");
            }
        }
        
        
        /// <summary>
        /// Rebuilds one wish pool page after a refresh and notifies the page that matches
        /// PlateType. It sets the refresh cost, the next free refresh time and the rewards, but no
        /// buy prices.
        /// </summary>
        private static void EMsgToCsfromGsWishPoolRefresh(ResWishPoolRefresh resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The diamond total is updated first so the refresh cost already paid is reflected
                // before the UI redraws.
                User.Me.UpdateDiamond(resData.Diamond);
                WishPoolPageData wishPoolData = new WishPoolPageData();
                wishPoolData.RefreshCost = resData.RefreshCost;
                // The seconds until the next free refresh are narrowed to int for the page data.
                wishPoolData.NextFreeRefreshSec = (int) resData.NextFreeRefreshLeftSec;
                foreach (var reward in resData.WishPoolRewardList)
                {
                    WishPoolReward newReward = new WishPoolReward();
                    newReward.reward = CommonRewardHelper.GsReward2CommonReward(reward.RewardData);
                    newReward.CanGet = reward.IsUserful;
                    wishPoolData.rewardList.Add(newReward);
                }
                // The page is written before either event is cast. A PlateType other than 1 or 2
                // stores the data but casts no event, so no page redraws.
                BlackBoard.WriteInfo("WishPoolData", wishPoolData);
                //根据许愿池类型（服务器发来的）分别进行请求
                if (resData.PlateType == 1)
                {
                    //普通许愿池
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_GS2CS_REFRESH_WISH_POOL_NORMAL, "Logic2UI");
                }
                else if (resData.PlateType == 2)
                {
                    //高级许愿池
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_GS2CS_REFRESH_WISH_POOL_ADVANCED, "Logic2UI");
                }
                
            }
        }

        /// <summary>
        /// Handles a wish pool draw. It applies the cost remainder and the granted rewards, records
        /// the drawn rewards for display and rebuilds the slot list. It then passes the last landed
        /// position and the pool type to the UI through the luck bar event.
        /// </summary>
        private static void EMsgToCsfromGsWishPoolCall(ResWishPoolCall resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The remaining cost item and the rewards are applied to the player before any UI
                // data is built.
                User.Me.UpdateGoodData(resData.CostRemainder);
                User.Me.UpdateGetRewardList(resData.GetRewards);

                // The drawn rewards keep the server's order; an empty RewardData gives an empty
                // list.
                List<CommonReward> callresult = new List<CommonReward>();
                foreach (var data in resData.GetRewards.RewardData)
                {
                    callresult.Add(CommonRewardHelper.GsReward2CommonReward(data));
                }

                WishPoolWindowData windowData = new WishPoolWindowData();
                // Both pages are created so either can be read. Only the page chosen by PlateType
                // receives slots; the other stays empty.
                windowData.normalWishPool = new WishPoolPageData();
                windowData.advancedWishPool = new WishPoolPageData();
                foreach (var reward in resData.WishPoolRewardList)
                {
                    WishPoolReward newReward = new WishPoolReward();
                    newReward.reward = CommonRewardHelper.GsReward2CommonReward(reward.RewardData);
                    newReward.CanGet = reward.IsUserful;
                    // Any PlateType other than 1 routes the slots to the advanced page.
                    if (resData.PlateType == 1)
                    {
                        windowData.normalWishPool.rewardList.Add(newReward);
                    }
                    else
                    {
                        windowData.advancedWishPool.rewardList.Add(newReward);
                    }
                }
                // Here "WishPoolData" holds a WishPoolWindowData, while the refresh and page-data
                // handlers store a WishPoolPageData under the same key. A reader therefore gets
                // whichever type was written last.
                BlackBoard.WriteInfo("WishPoolData", windowData);
                BlackBoard.WriteInfo("WishPoolCallResult", callresult);
                // The server position is shifted up by one before it is stored; for example, a
                // LastRewardPos of 0 is stored as 1.
                int lastPos = resData.LastRewardPos + 1;
                BlackBoard.WriteInfo("WishPoolCallLastPos",lastPos);
                BlackBoard.WriteInfo("WishPoolCallType",resData.PlateType);
                // All four blackboard values are written before this event, so the listener can
                // read them together.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_GS2CS_REFRESH_WISH_LUCK_BAR,"Logic2UI");
            }
        }
        
        /// <summary>
        /// Loads the wish pool page data. If the wish pool window is already open, it refreshes
        /// that window; otherwise it opens a new one with this data as the normal page. Unlike the
        /// refresh handler, it also fills the single-draw and ten-draw prices.
        /// </summary>
        private static void EMsgToCsfromGsGetWishPoolData(ResGetWishPoolData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                WishPoolWindowData windowData =  new WishPoolWindowData();
                WishPoolPageData wishPoolData = new WishPoolPageData();
                wishPoolData.RefreshCost = resData.RefreshCost;
                wishPoolData.NextFreeRefreshSec = (int) resData.NextFreeRefreshLeftSec;
                // The prices come only from this response; pages built by the other wish pool
                // handlers leave them unset.
                wishPoolData.BuyOncePrice = resData.OnecePrice;
                wishPoolData.BuyTencePrice = resData.TencePrice;
                foreach (var reward in resData.WishPoolRewardList)
                {
                    WishPoolReward newReward = new WishPoolReward();
                    newReward.reward = CommonRewardHelper.GsReward2CommonReward(reward.RewardData);
                    newReward.CanGet = reward.IsUserful;
                    wishPoolData.rewardList.Add(newReward);
                }
                //current是当前处于窗口中的
                UIWishPoolWindow currentIsOpend = DQWindowManager.Instance.GetWindow<UIWishPoolWindow>();
                // The window counts as open only when it exists and reports IsOpened. A window
                // that exists but is closed takes the open-new-window path below.
                if (currentIsOpend != null && currentIsOpend.IsOpened == true)
                {
                    //如果已经开启了窗口，就将数据发送过去
                    BlackBoard.WriteInfo("WishPoolData", wishPoolData);
                    // PlateType 1 refreshes the normal page; every other value refreshes the
                    // advanced page.
                    if (resData.PlateType == 1)
                    {
                        //普通许愿池
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_GS2CS_REFRESH_WISH_POOL_NORMAL, "Logic2UI");
                    }
                    else
                    {
                        //高级许愿池
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_GS2CS_REFRESH_WISH_POOL_ADVANCED, "Logic2UI");   
                    }
                    // Returning here skips the source handling, so a pending StoreSourceID stays
                    // on the blackboard for a later window.
                    return;
                }
                // A newly opened window always starts on the normal page with this data and with
                // no advanced page, whatever PlateType the response carries.
                windowData.currentWishPoolType = WishPoolType.Normal;
                windowData.normalWishPool = wishPoolData;
                windowData.advancedWishPool = null;
                //设置跳转：先看黑板
                if (BlackBoard.GetInt("StoreSourceID") != 0)
                {
                    // A non-zero stored source is used once and reset to 0, so the next window
                    // without a pending source falls back to the default. For example, a stored 3
                    // becomes this window's source and later reads return 0.
                    windowData.source = (SourcePageEnum) BlackBoard.GetInt("StoreSourceID");
                    BlackBoard.WriteInt("StoreSourceID", 0);
                }
                else
                {
                    //默认城堡
                    windowData.source = SourcePageEnum.城堡;
                }

                DQWindowManager.Instance.OpenWindow<UIWishPoolWindow>(windowData);
            }
        }

        /// <summary>
        /// Opens the hero capacity purchase popup with the current, next and maximum capacity and
        /// the diamond price, all taken straight from the response.
        /// </summary>
        private static void EMsgToCsfromGsHeroCapPageData(ResHeroCapPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HeroCapacityPurchasePopupData data = new HeroCapacityPurchasePopupData();
                data.CurrentCapacity = resData.CurHeroCap;
                data.NextCapacity = resData.NextHeroCap;
                data.MaxCapacity = resData.CapMax;
                data.Price = resData.CostDiamond;

                DQWindowManager.Instance.OpenWindow<UIHeroCapacityPurchasePopup>(data);
            }
        }

        /// <summary>
        /// Applies a hero capacity extension. It stores the next purchase step on the blackboard,
        /// updates diamonds and the player's hero cap, and shows a confirmation message. No event
        /// is cast here, so the stored step reaches only code that reads this key itself.
        /// </summary>
        private static void EMsgToCsfromGsHeroCapExtend(ResHeroCapExtend resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HeroCapacityPurchasePopupData data = new HeroCapacityPurchasePopupData();
                data.CurrentCapacity = resData.CurHeroCap;
                data.NextCapacity = resData.NextHeroCap;
                // This response has no maximum, so MaxCapacity is stored as 0. The price is the
                // cost of the next step, not the one just paid.
                data.MaxCapacity = 0;
                data.Price = resData.NextCostDiamond;

                BlackBoard.WriteInfo("NewHeroCapacityPageInfo", data);
                User.Me.UpdateDiamond(resData.Diamond);
                // The player's cap is set to CurHeroCap, the capacity after this extension.
                User.Me.UpdateHeroCap(resData.CurHeroCap);
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_65"));
                
            }
        }
        
        /// <summary>
        /// Builds the gold redemption popup data. If the popup is already open, it refreshes it;
        /// otherwise it opens the popup.
        /// </summary>
        private static void EMsgToCsfromGsGetRedeemGoldPageData(ResGetRedeemGoldPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                UIGoldGetPopupData data = new UIGoldGetPopupData();
                // The seconds until the next refresh are narrowed to int.
                data.timeRemain = (int)resData.NextRefreshLeftSec;
                List<UIGoldGetItemData> goldDataList = new List<UIGoldGetItemData>();
                int buyCount = 0;
                // Each entry is built with its list index, and buyCount counts the entries not yet
                // complete. For example, three entries with only the first complete give a
                // buyCount of 2.
                for (int index = 0; index < resData.RedeemGoldData.Count; index++)
                {
                    goldDataList.Add(new UIGoldGetItemData(index, resData.RedeemGoldData[index]));
                    if (!resData.RedeemGoldData[index].IsComplete)
                        buyCount ++; 
                }

                data.goldDataList = goldDataList;
                data.buyCount = buyCount;

                UIGoldGetPopup currentIsOpend = DQWindowManager.Instance.GetWindow<UIGoldGetPopup>();
                // An open popup receives the data through the blackboard and a refresh event
                // instead of being reopened.
                if (currentIsOpend != null && currentIsOpend.IsOpened == true)
                {
                    BlackBoard.WriteInfo("RefreshGoldData",data);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.GS2CS_GOLDGETPOPUP_REFRESH,"Logic2UI");
                    return;
                }
                
                DQWindowManager.Instance.OpenWindow<UIGoldGetPopup>(data);
            }
        }
        
        /// <summary>
        /// Applies a gold redemption. It updates gold and diamonds, then stores the redemption
        /// type, the gold gained this time and the seconds to the next refresh as blackboard ints.
        /// The success event that reads them is cast last.
        /// </summary>
        private static void EMsgToCsfromGsReqRedeemGold(ResRedeemGold resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGold(resData.Gold, false);
                User.Me.UpdateDiamond(resData.Diamond);
                BlackBoard.WriteInt("RedeemType", resData.RedeemType);
                BlackBoard.WriteInt("GoldGetAmount", resData.CurTimeGetGold);
                BlackBoard.WriteInt("GoldTimeLeft", (int)resData.NextRefreshLeftSec);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.GS2CS_GETGOLDREQ_SUCESS, "Logic2UI");
            }
        }


        /// <summary>
        /// Opens the ticket purchase popup, choosing the page type and item ID from the module
        /// type. The page type is first set by a threshold and then overridden for specific
        /// modules, so the last matching assignment wins.
        /// </summary>
        private static void EMsgToCsfromGsGetPurchaseModuleTicketPage(ResPurchaseTicketPage resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                TicketPurchasePopupData data = new TicketPurchasePopupData();
                 data.moduleTypeID = resData.ModuleType;
                // Module types below 10 default to 购次数 and all others to 购券; for example, 5 gives
                // 购次数 and 11 gives 购券.
                if (data.moduleTypeID < 10)
                {
                    data.pageType = TicketPurchasePopupType.购次数;
                    
                }
                else
                {
                    data.pageType = TicketPurchasePopupType.购券;
                }

                // Module 13 is moved back to 购次数 after the threshold rule placed it in 购券.
                if (data.moduleTypeID == 13)
                {
                    data.pageType = TicketPurchasePopupType.购次数;
                }

                // The remaining purchase count and price are copied as-is, whatever the module
                // type.
                data.availablePurchaseNum = resData.LeftPurchaseTimes;     
                data.price = resData.Price;

                // Modules 11, 12, 17 and 20 keep the threshold page type (购券) and only get an item
                // ID. Modules 14, 15 and 16 set 购券 again and get an item ID. Modules 18 and 19
                // switch to 购次数 with no item ID. Any other module, such as 5 or 10, leaves itemID
                // at its default. For example, 14 gives 购券 with itemID 13, and 18 gives 购次数.
                if (data.moduleTypeID == 11)
                {
                    data.itemID = 9;
                }
                else if(data.moduleTypeID == 12)
                {
                    data.itemID = 7;
                }
                else if (data.moduleTypeID == 17)
                {
                    data.itemID = 14;
                }else if (data.moduleTypeID == 14)
                {
                    data.pageType = TicketPurchasePopupType.购券;
                    data.itemID = 13;
                }else if (data.moduleTypeID == 15)
                {
                    data.pageType = TicketPurchasePopupType.购券;
                    data.itemID = 11;
                }else if (data.moduleTypeID == 16)
                {
                    data.pageType = TicketPurchasePopupType.购券;
                    data.itemID = 12;
                }else if (data.moduleTypeID == 18)
                {
                    data.pageType = TicketPurchasePopupType.购次数;
                }
                else if (data.moduleTypeID == 19)
                {
                    data.pageType = TicketPurchasePopupType.购次数;
                }else if (data.moduleTypeID == 20)
                {
                    data.itemID = 30;
                }
                
 
                MMLogger.Log("购买页面数据获取 moduleTypeID" + data.moduleTypeID);
                DQWindowManager.Instance.OpenWindow<UITicketPurchasePopup>(data);
                     
            }
        }
        
        /// <summary>
        /// Applies a ticket purchase. It updates diamonds and the ticket item, shows a success
        /// message and stores the remaining purchases, then casts the purchase success event.
        /// </summary>
        private static void EMsgToCsfromGsPurchaseModuleTicket(ResPurchaseTicket resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.UpdateGoodData(resData.ModuleTicket);
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_21"));
                // The remaining purchase count is written for every module type.
                BlackBoard.WriteInfo("TicketPurchasePageRemainTime", resData.LeftPurchaseTimes);
                // The challenge remainder, module type and purchase count are written only for
                // modules below 10 or from 13 to 20. For modules 10, 11, 12 or above 20, those
                // keys keep whatever value they held before.
                if (resData.ModuleType < 10 || (resData.ModuleType  >= 13 && resData.ModuleType  <= 20))
                {
                    BlackBoard.WriteInfo("TicketRemain", resData.ChallengeRemain);
                    BlackBoard.WriteInfo("ModuleType", resData.ModuleType);
                    BlackBoard.WriteInfo("TicketPurchaseTimes",resData.PurchaseTimes);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_GS2CS_INSTANCE_PUCHASE_SUCCESS,"Logic2UI");     
            }
        }
        
         //副本界面构建
        private static void EMsgToCsfromGsGetInstancePageData(ResGetInstanceData resData)
        {
            // Builds the instance window from the passed stage IDs and the per-type challenge
            // counts, then opens it with a return source.
            if (CheckSuccess(resData.ReqStatus))
            {
                // The repeated field is copied into a List<int>, the type passed to the conversion
                // helper below.
                RepeatedField<int> basePassIDList = resData.PassIDList;
                List<int> structurePassIDlist = new List<int>();
                for (int i = 0; i < basePassIDList.Count; i++)
                {
                    structurePassIDlist.Add(basePassIDList[i]);
                }

                // Instance types 1 to 4 fill the gold, exp, frag and fate lists in turn. Each list
                // comes from the stage manager's instances of that type combined with the same
                // passed ID list.
                List<UIInstanceInfo> structureGoldList = UIInstanceItemHelper.GetInstanceInfo2UIInstanceInfo(
                    HUSingleton<StageManager>.Instance.GetInstanceInfoListByInstanceType(1), structurePassIDlist);
                List<UIInstanceInfo> structureExpList = UIInstanceItemHelper.GetInstanceInfo2UIInstanceInfo(
                    HUSingleton<StageManager>.Instance.GetInstanceInfoListByInstanceType(2), structurePassIDlist);
                List<UIInstanceInfo> structureFragList = UIInstanceItemHelper.GetInstanceInfo2UIInstanceInfo(
                    HUSingleton<StageManager>.Instance.GetInstanceInfoListByInstanceType(3), structurePassIDlist);
                List<UIInstanceInfo> structureFateList = UIInstanceItemHelper.GetInstanceInfo2UIInstanceInfo(
                    HUSingleton<StageManager>.Instance.GetInstanceInfoListByInstanceType(4), structurePassIDlist);
                UIInstanceWindowData data = new UIInstanceWindowData();

                data.goldItemList = UIInstanceItemHelper.GetUIInstanceInfo2UIInstanceItemData(structureGoldList);
                data.expItemList = UIInstanceItemHelper.GetUIInstanceInfo2UIInstanceItemData(structureExpList);
                data.fragItemList = UIInstanceItemHelper.GetUIInstanceInfo2UIInstanceItemData(structureFragList);
                data.fateItemList = UIInstanceItemHelper.GetUIInstanceInfo2UIInstanceItemData(structureFateList);

                // Entries with an InstType outside 1 to 4 are ignored. If a type appears twice,
                // the later entry overwrites the earlier one; a type with no entry keeps the
                // window data's default counts.
                for (int i = 0; i < resData.InstPurchseDataList.Count; i++)
                {
                    var purchaseData = resData.InstPurchseDataList[i];
                    if (purchaseData.InstType == 1)
                    {
                        data.goldChallengeLeft = purchaseData.Remainder;
                        data.goldPurchaseTimes = purchaseData.PurchaseTimes;
                    }
                    else if (purchaseData.InstType == 2)
                    {
                        data.expChallenageLeft = purchaseData.Remainder;
                        data.expPurchaseTimes = purchaseData.PurchaseTimes;
                    }
                    else if (purchaseData.InstType == 3)
                    {
                        data.fragChallengeLeft = purchaseData.Remainder;
                        data.fragPurchaseTimes = purchaseData.PurchaseTimes;
                    }else if (purchaseData.InstType == 4)
                    {
                        data.fateChallengeLeft = purchaseData.Remainder;
                        data.fatePurchaseTimes = purchaseData.PurchaseTimes;
                    }
                }

                // The daily base count applies to the window as a whole, not per instance type.
                data.basePurchase = resData.DailyBaseTimes;
                //设置跳转：先看黑板
                if (BlackBoard.GetInt("StoreSourceID") != 0)
                {
                    // The same one-shot rule as the wish pool window applies: a non-zero
                    // StoreSourceID becomes the source and is cleared to 0.
                    data.source = (SourcePageEnum) BlackBoard.GetInt("StoreSourceID");
                    BlackBoard.WriteInt("StoreSourceID", 0);
                }
                else
                {
                    //默认城堡
                    data.source = SourcePageEnum.城堡;
                }

                DQWindowManager.Instance.OpenWindow<UIInstanceWindow>(data);
            }
        }
        
        //战斗开始返回Boss数据
        private static void EMsgToCsfromGsGetInstanceStartBattleData(ResStartInstanceBattle resData)
        {
            // Creates one boss per monster ID in the response and stores the bosses, with the
            // instance type, for the battle data listener.
            if (CheckSuccess(resData.ReqStatus))
            {
                BlackBoard.WriteInfo("instanceType", resData.InstType);
                // The array length matches CurMonsterIDList, so an empty list yields an empty
                // array.
                BossInfo[] lastBossInfoALL = new BossInfo[resData.CurMonsterIDList.Count];
                for (int i = 0; i < lastBossInfoALL.Length; i++)
                {
                    lastBossInfoALL[i] = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(resData.CurMonsterIDList[i]);
                    // All bosses share the response's level and rank. BossTeamUId is the 0-based
                    // index and the position ID is 1-based; for example, three monsters get team
                    // IDs 0, 1, 2 and positions 1, 2, 3.
                    lastBossInfoALL[i].LoadUserData(new BossUserData()
                    {
                        Level = resData.CurMonsterLevel,
                        Rank = resData.CurMonsterRank,
                        BossTeamUId =  i
                    });
                    lastBossInfoALL[i].SetPosId(i+1);
                    // UpdateAllInfo runs after the user data and position are set, so it sees the
                    // final level, rank and position.
                    lastBossInfoALL[i].UpdateAllInfo();
                }
                // The array is stored before the event is cast, so the listener reads the finished
                // list.
                BlackBoard.WriteInfo("InstanceBossInfo", lastBossInfoALL);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_GS2CS_GET_INSTANCE_BATTLE_DATA,"Logic2UI");
            }
        }
        
        //扫荡返回数据
        private static void EMsgToCsfromGsGetInstanceRushData(ResStartInstanceSweep resData)
        {
            // Handles a sweep result. It stores the instance type and remaining challenges,
            // announces the sweep data, applies the rewards and opens the sweep result popup.
            if (CheckSuccess(resData.ReqStatus))
            {
                BlackBoard.WriteInfo("instanceType", resData.InstType);
                BlackBoard.WriteInfo("instanceChallengeRemain", resData.InstRemainder);
                // The event is cast before the rewards are applied and the popup opens. Its
                // listener can read the two blackboard values, but the reward update comes after
                // it.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_GS2CS_GET_INSTANCE_RUSH_DATA,"Logic2UI");
                User.Me.UpdateGetRewardList(resData.GetRewards);
                List<UIInstanceWinRewardData> winRewardList = new List<UIInstanceWinRewardData>();

                // Every reward entry carries the same MultiNum multiplier.
                int mulValue = resData.MultiNum;
                
                
                for (int index = 0; index < resData.GetRewards.RewardData.Count; ++index)
                {
                    var reward = resData.GetRewards.RewardData[index];
                    UIInstanceWinRewardData data = new UIInstanceWinRewardData();
                    data.thisReward = CommonRewardHelper.GsReward2CommonReward(reward);
                    data.mulValue = mulValue;
                    winRewardList.Add(data);
                }

                // The popup gets only the reward list; the remaining challenge count travels
                // through the blackboard instead.
                UIInstanceRushWinPopupData winRushPopup = new UIInstanceRushWinPopupData();
                winRushPopup.rewardList = winRewardList;
                DQWindowManager.Instance.OpenWindow<UIInstanceRushWinPopup>(winRushPopup);

            }
        }
        
        private static void EMsgToCsfromGsGetInstanceWinData(ResInstanceWin resData)
        {
            // Handles an instance win. It applies the rewards, builds the reward list with the
            // shared multiplier, and opens the win popup. The popup's continue action leaves the
            // battle and reopens the instance page.
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetRewardList( resData.GetRewards );
                List<UIInstanceWinRewardData> winRewardList = new List<UIInstanceWinRewardData>();

                int mulValue = resData.MultiNum;

                for (int index = 0; index < resData.GetRewards.RewardData.Count; ++index)
                {
                    var reward = resData.GetRewards.RewardData[index];
                    UIInstanceWinRewardData data = new UIInstanceWinRewardData();
                    data.thisReward = CommonRewardHelper.GsReward2CommonReward(reward);
                    data.mulValue = mulValue;
                    winRewardList.Add(data);
                }

                InstanceWinPopupData winPopupData = new InstanceWinPopupData();
                winPopupData.RewardList = winRewardList;
                // The continue action first casts the battle close event, then registers the scene
                // switch close callback. The page request therefore runs when the scene switch
                // closes, not at the moment continue is pressed.
                winPopupData.OnContinue = () =>
                {
                    //结束回到城堡然后请求副本界面数据，以获得最新的副本挑战数据，然后经由这个回调就会弹出副本界面
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageType.MSG_CS2BL_BATTLE_CLOSE,
                        "UI2Battle");
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(()=>
                    {
                        CS2GSHandler.ReqInstancePageData();
                    });
                    
                };
                
                // The popup opens straight away; nothing else happens until the player continues.
                DQWindowManager.Instance.OpenWindow<UIInstanceWinPopup>(winPopupData);

            }
        }

        /// <summary>
        /// Converts the server's king task list into window data. If the king task window is
        /// already open, it refreshes it; otherwise it opens one.
        /// </summary>
        private static void EMsgToCsfromGsGetKingTaskData(ResGetKingTaskData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                KingTaskWindowData data = new KingTaskWindowData();
                data.DailyFreeAddTo = resData.DailyFreeAddTo;
                data.RefreshCostDiamond = resData.RefreshCost;
                
                // Each task copies its fields, resolves its name through LocalizationHelper, and
                // copies hero IDs and demands in server order.
                foreach (var item in resData.KingTaskDataList)
                {
                    KingTaskData newTaskData = new KingTaskData();
                    newTaskData.TaskID = item.TaskId;
                    newTaskData.TaskName = LocalizationHelper.FormatString(item.TaskName);
                    newTaskData.Star = item.Star;
                    newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(item.RewardData);
                    // Status is cast directly to KingTaskStatus, so the server's numbers must
                    // match that enum's values.
                    newTaskData.TaskStatus = (KingTaskStatus) item.Status;
                    newTaskData.RemainSec = item.RemainSec;
                    newTaskData.NeedHeroNum = item.NeedHeroNum;
                    newTaskData.NeedTime = item.NeedTime;
                    newTaskData.QuickFinishCostDiamond = item.QuickFinishCost;

                    foreach (var heroID in item.HeroIdList)
                    {
                        newTaskData.HeroUserIDList.Add(heroID);
                    }

                    foreach (var demand in item.KingTaskDemandList)
                    {
                        // The demand type is cast to KingTaskDemandType and the target value is
                        // narrowed to int.
                        KingTaskDemand newDemand = new KingTaskDemand((KingTaskDemandType) demand.TaskType, (int)
                            demand.TargetValue);
                        newTaskData.DemandList.Add(newDemand);
                    }
                    
                    data.AllKingTaskList.Add(newTaskData);
                }

                UIKingTaskWindow currentIsOpend = DQWindowManager.Instance.GetWindow<UIKingTaskWindow>();
                // This uses the same open-window check as the wish pool. An open window is
                // refreshed through the blackboard, and the method returns before touching
                // StoreSourceID.
                if (currentIsOpend != null && currentIsOpend.IsOpened == true)
                {
                    BlackBoard.WriteInfo("KingTaskWindowData",data);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_GS_GET_KINGTASK_DATA,"Logic2UI");
                    return;
                }
                //设置跳转：先看黑板
                if (BlackBoard.GetInt("StoreSourceID") != 0)
                {
                    // A non-zero StoreSourceID is consumed here and reset to 0, as in the other
                    // window handlers.
                    data.source = (SourcePageEnum) BlackBoard.GetInt("StoreSourceID");
                    BlackBoard.WriteInt("StoreSourceID", 0);
                }
                else
                {
                    //默认城堡
                    data.source = SourcePageEnum.城堡;
                }
                DQWindowManager.Instance.OpenWindow<UIKingTaskWindow>(data);
            }
        }

        /// <summary>
        /// Rebuilds one king task after its lock state changes and sends it, with the current
        /// refresh cost, to the task UI.
        /// </summary>
        private static void EMsgToCsfromGsSetKingTaskLock(ResSetKingTaskLock resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                //数据处理
                Gamelogic.KingTaskData taskdata = resData.KingTaskData;

                // This single-task conversion repeats the one in the list handler and the other
                // single-task handlers; a field added to one of these conversions must be added to
                // each of them.
                KingTaskData newTaskData = new KingTaskData();
                newTaskData.TaskID = taskdata.TaskId;
                newTaskData.TaskName = LocalizationHelper.FormatString(taskdata.TaskName);
                newTaskData.Star = taskdata.Star;
                newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(taskdata.RewardData);
                newTaskData.TaskStatus = (KingTaskStatus) taskdata.Status;
                newTaskData.RemainSec = taskdata.RemainSec;
                newTaskData.NeedHeroNum = taskdata.NeedHeroNum;
                newTaskData.NeedTime = taskdata.NeedTime;
                newTaskData.QuickFinishCostDiamond = taskdata.QuickFinishCost;

                foreach (var heroID in taskdata.HeroIdList)
                {
                    newTaskData.HeroUserIDList.Add(heroID);
                }

                foreach (var demand in taskdata.KingTaskDemandList)
                {
                    KingTaskDemand newDemand =
                        new KingTaskDemand((KingTaskDemandType) demand.TaskType, demand.TargetValue);
                    newTaskData.DemandList.Add(newDemand);
                }


                // Both values are written before either event. The refresh cost event is cast
                // first, then the task refresh event.
                BlackBoard.WriteInfo("RefreshAKingTask", newTaskData);
                BlackBoard.WriteInfo("RefreshKingTaskRefreshCost",resData.RefreshCost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_REFRESHCOST,"Logic2UI");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH,"Logic2UI");
                
            }
        }

        /// <summary>
        /// Handles getting a new king task. It rebuilds the task, applies the ticket item count and
        /// shows a message, then updates the task UI.
        /// </summary>
        private static void EMsgToCsfromGsKingTaskGetNewTask(ResKingTaskGetNewTask resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                Gamelogic.KingTaskData taskdata = resData.KingTaskData;

                KingTaskData newTaskData = new KingTaskData();
                newTaskData.TaskID = taskdata.TaskId;
                newTaskData.TaskName = LocalizationHelper.FormatString(taskdata.TaskName);
                newTaskData.Star = taskdata.Star;
                newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(taskdata.RewardData);
                newTaskData.TaskStatus = (KingTaskStatus) taskdata.Status;
                newTaskData.RemainSec = taskdata.RemainSec;
                newTaskData.NeedHeroNum = taskdata.NeedHeroNum;
                newTaskData.NeedTime = taskdata.NeedTime;
                newTaskData.QuickFinishCostDiamond = taskdata.QuickFinishCost;

                foreach (var heroID in taskdata.HeroIdList)
                {
                    newTaskData.HeroUserIDList.Add(heroID);
                }

                foreach (var demand in taskdata.KingTaskDemandList)
                {
                    KingTaskDemand newDemand =
                        new KingTaskDemand((KingTaskDemandType) demand.TaskType, (int) demand.TargetValue);
                    newTaskData.DemandList.Add(newDemand);
                }
                
                // The ticket item is updated after the task is converted but before any UI
                // notification.
                User.Me.UpdateGoodData(resData.TicketData);
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_45"));

                BlackBoard.WriteInfo("RefreshAKingTask", newTaskData);
                BlackBoard.WriteInfo("RefreshKingTaskRefreshCost",resData.RefreshCost);
                
                // This handler, along with the start and accelerate handlers, uses the CLASS_REF
                // event for the single task. The lock handler uses MSG_KINGTASK_DATA_REFRESH
                // instead.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_CLASS_REF,"Logic2UI");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_REFRESHCOST,"Logic2UI");
            }
        }
        /// <summary>
        /// Handles starting a king task. It rebuilds the task, shows a message and closes the hero
        /// selection popup before updating the task UI.
        /// </summary>
        private static void EMsgToCsfromGsKingTaskStart(ResKingTaskStart resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                //数据处理
                Gamelogic.KingTaskData taskdata = resData.KingTaskData;

                KingTaskData newTaskData = new KingTaskData();
                newTaskData.TaskID = taskdata.TaskId;
                newTaskData.TaskName = LocalizationHelper.FormatString(taskdata.TaskName);
                newTaskData.Star = taskdata.Star;
                newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(taskdata.RewardData);
                newTaskData.TaskStatus = (KingTaskStatus) taskdata.Status;
                newTaskData.RemainSec = taskdata.RemainSec;
                newTaskData.NeedHeroNum = taskdata.NeedHeroNum;
                newTaskData.NeedTime = taskdata.NeedTime;
                newTaskData.QuickFinishCostDiamond = taskdata.QuickFinishCost;

                foreach (var heroID in taskdata.HeroIdList)
                {
                    newTaskData.HeroUserIDList.Add(heroID);
                }

                foreach (var demand in taskdata.KingTaskDemandList)
                {
                    KingTaskDemand newDemand =
                        new KingTaskDemand((KingTaskDemandType) demand.TaskType, demand.TargetValue);
                    newTaskData.DemandList.Add(newDemand);
                }
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_46"));
                // The selection popup is closed before the blackboard write and the events, so the
                // task window is refreshed after the popup is gone.
                DQWindowManager.Instance.CloseWindow<UIKingTaskSelectHeroPopup>();
                
                BlackBoard.WriteInfo("RefreshAKingTask", newTaskData);
                BlackBoard.WriteInfo("RefreshKingTaskRefreshCost",resData.RefreshCost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_CLASS_REF,"Logic2UI");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_REFRESHCOST,"Logic2UI");
            }
        }

        /// <summary>
        /// Handles accelerating a king task. It rebuilds the task and updates diamonds, but writes
        /// no refresh cost and casts only the single-task event.
        /// </summary>
        private static void EMsgToCsfromGsKingTaskAcceTask(ResKingTaskAcceTask resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                //数据处理
                Gamelogic.KingTaskData taskdata = resData.KingTaskData;

                KingTaskData newTaskData = new KingTaskData();
                newTaskData.TaskID = taskdata.TaskId;
                newTaskData.TaskName = LocalizationHelper.FormatString(taskdata.TaskName);
                newTaskData.Star = taskdata.Star;
                newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(taskdata.RewardData);
                newTaskData.TaskStatus = (KingTaskStatus) taskdata.Status;
                newTaskData.RemainSec = taskdata.RemainSec;
                newTaskData.NeedHeroNum = taskdata.NeedHeroNum;
                newTaskData.NeedTime = taskdata.NeedTime;
                newTaskData.QuickFinishCostDiamond = taskdata.QuickFinishCost;

                foreach (var heroID in taskdata.HeroIdList)
                {
                    newTaskData.HeroUserIDList.Add(heroID);
                }

                foreach (var demand in taskdata.KingTaskDemandList)
                {
                    KingTaskDemand newDemand =
                        new KingTaskDemand((KingTaskDemandType) demand.TaskType, demand.TargetValue);
                    newTaskData.DemandList.Add(newDemand);
                }
                // The diamond total is updated from the response after the quick finish cost is
                // charged on the server.
                User.Me.UpdateDiamond(resData.Diamond);
                
                
                BlackBoard.WriteInfo("RefreshAKingTask", newTaskData);
                
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_CLASS_REF,"Logic2UI");
            }
        }
        
        /// <summary>
        /// Handles a paid refresh of the king task list. It updates diamonds, converts every
        /// returned task and passes the list and the new refresh cost to the UI.
        /// </summary>
        private static void EMsgToCsfromGsKingTaskRefresh(ResKingTaskRefresh resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateDiamond(resData.Diamond);
                //数据处理
                RepeatedField<Gamelogic.KingTaskData> newTasks = resData.KingTaskDataList;
                List<KingTaskData> newTaskList = new List<KingTaskData>();
                foreach (var task in newTasks)
                {
                    KingTaskData newTaskData = new KingTaskData();
                    newTaskData.TaskID = task.TaskId;
                    newTaskData.TaskName = LocalizationHelper.FormatString(task.TaskName);
                    newTaskData.Star = task.Star;
                    newTaskData.Reward = CommonRewardHelper.GsReward2CommonReward(task.RewardData);
                    newTaskData.TaskStatus = (KingTaskStatus) task.Status;
                    newTaskData.RemainSec = task.RemainSec;
                    newTaskData.NeedHeroNum = task.NeedHeroNum;
                    newTaskData.NeedTime = task.NeedTime;
                    newTaskData.QuickFinishCostDiamond = task.QuickFinishCost;
                    foreach (var heroID in task.HeroIdList)
                    {
                        newTaskData.HeroUserIDList.Add(heroID);
                    }

                    foreach (var demand in task.KingTaskDemandList)
                    {
                        KingTaskDemand newDemand =
                            new KingTaskDemand((KingTaskDemandType) demand.TaskType, demand.TargetValue);
                        newTaskData.DemandList.Add(newDemand);
                    }
                    newTaskList.Add(newTaskData);
                }

                // The list uses its own key, and the cost is stored with WriteInt under
                // "newKingTaskRefreshCost". The single-task handlers instead store RefreshCost
                // with WriteInfo under a different key.
                BlackBoard.WriteInfo("refreshKingTaskList",newTaskList);
                BlackBoard.WriteInt("newKingTaskRefreshCost", resData.NewRefreshCost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_REFRESH_REQ_SUCCESS,"Logic2UI");
                // The confirmation message is shown after the success event has been cast.
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_71"));
            }
        }

        /// <summary>
        /// Handles claiming a king task's reward. It applies the reward and the red dot data, then
        /// stores the task ID and refresh cost before casting the receive event and the refresh
        /// cost event.
        /// </summary>
        private static void EMsgToCsfromGsKingTaskReceive(ResKingTaskReceive resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetReward(resData.GetReward);
                HandleRedDotData(resData.RedDot);
                // Only the task ID is sent, so the UI identifies the claimed task by ID rather
                // than receiving rebuilt task data.
                BlackBoard.WriteInt("RecieveAKingTask",resData.TaskId);
                BlackBoard.WriteInfo("RefreshKingTaskRefreshCost",resData.RefreshCost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_RECEIVE_TASK,"Logic2UI");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_KINGTASK_DATA_REFRESH_REFRESHCOST,"Logic2UI");
            }
        }

        /// <summary>
        /// Opens an arena replay. It closes the chat window, builds the replay from both sides'
        /// heroes, techs, user IDs and names plus the seed and room ID, attaches each side's pet,
        /// and stores the replay for the detail event listener.
        /// </summary>
        private static void EMsgToCsfromGsGetOneReplayDetail(ResGetOneReplayDetail resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                DQWindowManager.Instance.CloseWindow<UIChatWindow>();
                
                var replayData = resData.ReplayData;
                var replay = new ArenaReplay(replayData.ReplayId, replayData.RandSeed, replayData.RoomID, replayData.AheroInfoList, replayData.BheroInfoList, replayData.ATechList, replayData.BTechList, replayData.AUserId, replayData.BUserId, replayData.AUserName, replayData.BUserName);
                // Each pet is built with its own side's user ID: A with AUserId and B with
                // BUserId.
                replay.TeamAPet = BuildPet(replayData.APet, replayData.AUserId);
                replay.TeamBPet = BuildPet(replayData.BPet, replayData.BUserId);
                // The replay is stored after both pets are attached, so the listener reads a
                // complete object.
                BlackBoard.WriteInfo("ArenaReplayData", replay);
                 HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.MSG_GS2CS_GET_ONE_REPLAY_DETAIL, "Logic2UI");
            }
        }
    }
}
