/*
 * Routes decoded server replies for the resonance (goddess) feature to one handler per message id.
 * Each handler acts only when GS2CSHandler.CheckSuccess accepts the reply's ReqStatus. A handler
 * then updates User.Me, writes values to GS2CSHandler.BlackBoard, closes the popup that sent the
 * request and casts a Logic2UI event last, so listeners read values that are already stored. The
 * page-data reply works differently: it builds a window data object and opens the temple window,
 * and it casts no event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Holds no state of its own: everything shared lives in User.Me and in the two blackboards, so
    /// some handlers rely on keys written by the request side.
    /// </summary>
    public class GS2CSHandler_Goddess
    {
        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class EventLogic2UI
        {
            /// <summary>
            /// Listeners subscribe to these ids; each of them is cast with the "Logic2UI" tag.
            /// </summary>
            public const int GoddessLevelUIRefresh = (int)CS_Logic2UI.MsgId.GET_GODDESS_LEVEL_UP_DATA;
            public const int GoddessUnlockSite = (int)CS_Logic2UI.MsgId.GET_GODDESS_UNLOCK_DATA;
            public const int GoddessSelectHero = (int)CS_Logic2UI.MsgId.GET_GODDESS_ADD_HERO_RESULT;
            public const int GoddessUpdataBoxState = (int)CS_Logic2UI.MsgId.GET_GODDESS_BOX_CD_CLEAR;
        }

        /// <summary>
        /// The id picks the protobuf parser for msgData; an id not listed matches no case, so its
        /// bytes are ignored.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case 111124://扶摇殿主页数据返回
                    EMsgToCsfromGsGetGoddessPageData(ResGetResonancePage.Parser.ParseFrom(msgData));
                    break;

                case 111119://升级返回
                    EMsgToCsfromGsGetGoddessLevelUpData(ResUpgradeResonanceLimit.Parser.ParseFrom(msgData));
                    break;
                case 111123://格子解锁返回
                    EMsgToCsfromGsGetGoddessUnlockBoxData(ResUnlockResonanceSite.Parser.ParseFrom(msgData));
                    break;
                case 111118://添加英雄或者移除英雄返回
                    EMsgToCsfromGsGoddessAddHero(ResUpdateResonanceInfo.Parser.ParseFrom(msgData));
                    break;
                case 111125://格子清除时间返回
                    EMsgToCsfromGsGetClearBoxCd(ResResonanceAcceSite.Parser.ParseFrom(msgData));
                    break;
            }
        }

        #region GS逻辑
        /// <summary>
        /// Currencies and items are applied first, then every hero's resonance level and rank, then
        /// the blackboard; reborn heroes and the reward popup come next, and the refresh event is
        /// cast last.
        /// </summary>
        private static void EMsgToCsfromGsGetGoddessLevelUpData(ResUpgradeResonanceLimit resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("升级数据返回");
                // CurItem and ItemList are applied only when present, while gold is written on
                // every successful reply.
                if (resData.CurItem != null)
                {
                    User.Me.UpdateGoodDatas(resData.CurItem);
                }
                User.Me.UpdateGold(resData.Gold);

                if (resData.ItemList != null)
                {
                    User.Me.UpdateGoodDatas(resData.ItemList);
                }

                User.Me.UpdateAllHeroResonanceData(resData.ResonanceInfo.ResonancedTargetLevel, resData.ResonanceInfo.ResonancedTargetRank);
                MMLogger.Log("ee  升级以后的数据是  " + resData.ResonanceInfo.ResonancedTargetLevel);
                // These keys are written before the event at the end of the method, so UI handlers
                // that read them get the upgraded values.
                GS2CSHandler.BlackBoard.WriteInt("ResonancedHeroLevel", resData.ResonanceInfo.ResonancedTargetLevel);
                GS2CSHandler.BlackBoard.WriteInt("GoddessLevel", resData.ResonanceLimitLevel);
                // Rewards and hero rebuilding happen only when NewHeroList has entries; if the
                // list is empty, any OutputGold or OutputItemList in the reply is not shown.
                if (resData.NewHeroList.Count > 0)
                {
                    List<CommonReward> list = new List<CommonReward>();
                    if (resData.OutputGold != (double)0)
                    {
                        list.Add(new CommonReward(RewardType.金币, (double)resData.OutputGold));
                    }
                    for (int i = 0; i < resData.OutputItemList.Count; i++)
                    {
                        GoodData goodData = resData.OutputItemList[i];
                        // Only output entries whose Type is 4 are resolved through GoodDataManager
                        // and added to the popup list; other entries are skipped here.
                        if (goodData.Type == 4)
                        {
                            ItemInfo itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(goodData.TypeDetailID);
                            list.Add(new CommonReward(itemInfo, (double)goodData.Num, null));
                        }
                    }
                    // Each returned hero is looked up locally, stripped of equipment, rebuilt from
                    // the server record, cleared of its resonance flag and recalculated, in that
                    // order.
                    for (int j = 0; j < resData.NewHeroList.Count; j++)
                    {
                        HeroInfo heroById = User.Me.GetHeroById(resData.NewHeroList[j].UserHeroID);
                        heroById.TakeOffAllEquip();
                        heroById.RebornHero(resData.NewHeroList[j]);
                        if (heroById.UserData.IsResonance)
                        {
                            heroById.UserData.IsResonance = false;
                        }
                        heroById.UpdateAllInfo();
                    }
                    // For example, OutputGold 500 plus two Type 4 items gives a three-entry
                    // scrolling popup; zero gold and no Type 4 items gives no popup.
                    if (list.Count > 0)
                    {
                        MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                        messageBoxPopupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                        messageBoxPopupData.RewardList = list;
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                    }
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventLogic2UI.GoddessLevelUIRefresh, "Logic2UI");
            }
        }

        /// <summary>
        /// Diamonds and the cost item are refreshed and the unlock popup is closed; the unlocked
        /// count CurUnlock is stored as "GoddessValidBox" before listeners are notified.
        /// </summary>
        private static void EMsgToCsfromGsGetGoddessUnlockBoxData(ResUnlockResonanceSite resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("格子解锁返回");
                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.UpdateGoodData(resData.CurItem);
                DQWindowManager.Instance.CloseWindow<UIGoddessUnlockBoxPopup>();
                GS2CSHandler.BlackBoard.WriteInt("GoddessValidBox", resData.CurUnlock);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventLogic2UI.GoddessUnlockSite, "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsGoddessAddHero(ResUpdateResonanceInfo resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("添加或移除英雄返回  ResonanceBoxIndex  " + resData.ResonanceSite + "  HeroId  " + resData.ResonanceInfo.UserHeroId + "  timeRemian  " + resData.ResonanceInfo.LeftSec);
                GS2CSHandler.BlackBoard.WriteInt("ResonanceBoxIndex", resData.ResonanceSite);
                GS2CSHandler.BlackBoard.WriteInt("ResonanceBoxHeroId", resData.ResonanceInfo.UserHeroId);
                GS2CSHandler.BlackBoard.WriteInt("ResonanceBoxTimeRemian", resData.ResonanceInfo.LeftSec);

                // A positive LeftSec takes the first branch, which reloads the hero whose id the
                // request side stored under "GoddessAddHeroId" in CS2GSHandler's blackboard,
                // passes false and closes the remove popup. Otherwise the select popup closes and
                // the hero named in the reply is reloaded with true. Both branches use the user's
                // current ResonanceLevel and ResonanceRank.
                if (resData.ResonanceInfo.LeftSec > 0)
                {
                    User.Me.GetHeroById(CS2GSHandler.BlackBoard.GetInt("GoddessAddHeroId")).ReloadResonanceData(User.Me.ResonanceLevel, User.Me.ResonanceRank, false);
                    DQWindowManager.Instance.CloseWindow<UIGoddessRemoveHeroPopup>();
                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UIGoddessSelectHeroPopup>();
                    User.Me.GetHeroById(resData.ResonanceInfo.UserHeroId).ReloadResonanceData(User.Me.ResonanceLevel, User.Me.ResonanceRank, true);
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventLogic2UI.GoddessSelectHero, "Logic2UI");
            }
        }

        /// <summary>
        /// Translates the page reply into UIGoddessTempleWindowData and opens the temple window
        /// with it.
        /// </summary>
        private static void EMsgToCsfromGsGetGoddessPageData(ResGetResonancePage resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("主页数据返回");
                UIGoddessTempleWindowData data = new UIGoddessTempleWindowData();

                MMLogger.Log("data.goddessLevel:  " + resData.ResonanceLimitLevel + " data.curHeroMineLevel:" + resData.ResonancedTarget + "  heroMaxLevel: " + resData.ResonanceLimitHeroLevel);

                //处理数据
                data.goddessLevel = resData.ResonanceLimitLevel;//唤神等级
                data.curHeroLevel = resData.ResonancedTarget;//当前共鸣目标英雄等阶
                data.heroResultLevel = resData.ResonanceLimitHeroLevel;//唤神（共鸣等级）上限英雄（相对于其他激活唤神卡位置英雄）能达到等级
                data.allBagCount = resData.AllSite;//总格子数
                // The usable count is the length of ResonanceList, not a separate field.
                data.vaildBagCap = resData.ResonanceList.Count;//可用格子数

                //生成BagList
                data.bagList = new List<UIGoddessBagItemData>();
                // With allBagCount 6 and vaildBagCap 3, slots 0 to 2 are open, slot 3 is locked
                // but can be unlocked, and slots 4 and 5 are locked. When every slot is usable, no
                // slot is marked as unlockable.
                for (int i = 0; i < data.allBagCount; i++)
                {
                    UIGoddessBagItemData item = new UIGoddessBagItemData();
                    item.index = i;
                    item.isCanUnlock = i == data.vaildBagCap;
                    item.isLock = i + 1 > data.vaildBagCap;
                    // Slots past ResonanceList keep a default timeRemain and a null heroInfo; a
                    // UserHeroId of 0 or less also leaves heroInfo null.
                    if (i < resData.ResonanceList.Count)
                    {
                        item.timeRemain = resData.ResonanceList[i].LeftSec;
                        if (resData.ResonanceList[i].UserHeroId > 0)
                        {
                            item.heroInfo = User.Me.GetHeroById(resData.ResonanceList[i].UserHeroId);
                        }
                    }
                    data.bagList.Add(item);
                }


                List<HeroInfo> heroList = User.Me.GetHeroes();
                // The sorted list is used only for the level-0 split below.
                heroList.Sort(new HeroGoddessOrderSorter(true));
                // Above level 0, selectHeroList comes from a fresh GetHeroes call and topHeroList
                // is left unset. At level 0, sorted heroes whose id is in ResonanceTargetIdList go
                // to topHeroList and the rest go to selectHeroList, both keeping the sorted order.
                if (data.goddessLevel > 0)
                {
                    data.selectHeroList = User.Me.GetHeroes();
                }
                else
                {
                    data.topHeroList = new List<HeroInfo>();
                    data.selectHeroList = new List<HeroInfo>();
                    for (int i = 0; i < heroList.Count; i++)
                    {
                        if (resData.ResonanceTargetIdList.Contains(heroList[i].UserHeroId))
                        {
                            data.topHeroList.Add(heroList[i]);
                        }
                        else
                        {
                            data.selectHeroList.Add(heroList[i]);
                        }
                    }
                }
                // The costs are passed through unchanged for the window's unlock and
                // clear-cooldown popups.
                data.unlockBoxDiamondCost = resData.DiamondCost;
                data.unlockBoxItemCost = resData.ItemCost;
                data.clearCdCost = resData.AcceCooldiamondCost;

                DQWindowManager.Instance.OpenWindow<UIGoddessTempleWindow>(data);
            }
        }


        /// <summary>
        /// Updates diamonds and closes the clear-cooldown popup, then stores the cleared slot
        /// CurSite as "GoddessBoxClear" before casting the box-state event.
        /// </summary>
        private static void EMsgToCsfromGsGetClearBoxCd(ResResonanceAcceSite resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("格子清除时间返回");
                User.Me.UpdateDiamond(resData.Diamond);
                DQWindowManager.Instance.CloseWindow<UIGoddessBoxClearCdPopup>();
                GS2CSHandler.BlackBoard.WriteInt("GoddessBoxClear", resData.CurSite);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventLogic2UI.GoddessUpdataBoxState, "Logic2UI");
            }
        }

        #endregion

    }
}
