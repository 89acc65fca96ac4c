/*
 * Turns the game server's adventure-mode replies into client state and UI. HandleMessage switches
 * on the reply id, parses the bytes with the matching protobuf parser and hands the typed message
 * to one handler. Each handler acts only when GS2CSHandler.CheckSuccess accepts the reply status;
 * it then writes values to the shared GS2CSHandler.BlackBoard, updates User.Me, opens or closes
 * windows through DQWindowManager and casts UI events through MMMessageSystem. Blackboard keys tie
 * the handlers together: "AdvTechData", stored when the adventure data arrives, is read back
 * whenever a hero list is rebuilt, and keys such as "GridId", "AdvStamina" and "AdvFighters" are
 * written before the event that tells listeners to read them. Battle-result handlers can queue a
 * fresh main-data request through CS2GSHandler, sent at once in fast-fight mode or when the scene
 * switch closes otherwise.
 */
using System;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    class GS2CSHandler_Adventure
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum DqNetMsg
        {
            /// <summary>
            /// Each member copies its value from Gamelogic.MsgId, so the switch in HandleMessage
            /// compares against the real wire ids. Some local names differ from the id they copy,
            /// for example AdventureBoxOpen takes OpenAdventureBox; search by the right-hand side
            /// when tracing a server id.
            /// </summary>
            EMsgToCsfromGsGetAdventureData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdventureData,
            EMsgToCsfromGsUnlockAdventureGrid = (int)Gamelogic.MsgId.EMsgToCsfromGsUnlockAdventureGrid,
            EMsgToCsfromGsAddAdventureFighter = (int)Gamelogic.MsgId.EMsgToCsfromGsAddAdventureFighter,
            EMsgToCsfromGsSetAdventureFighter = (int)Gamelogic.MsgId.EMsgToCsfromGsSetAdventureFighter,
            EMsgToCsfromGsUpdateAdventureTeam = (int)Gamelogic.MsgId.EMsgToCsfromGsUpdateAdventureTeam,
            EMsgToCsfromGsAdventureBoxOpen = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureBox,
            EMsgToCsfromGsAdventureDiscountStoreData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdventureDiscount,
            EMsgToCsfromGsAdventureDiscountStoreOpen = (int)Gamelogic.MsgId.EMsgToCsfromGsPurchaseAdventureDiscount,
            EMsgToCsfromGsAdventureStoreData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdventureStore,
            EMsgToCsfromGsAdventureStoreOpen = (int)Gamelogic.MsgId.EMsgToCsfromGsPurchaseAdventureStore,
            EMsgToCsfromGsAdventureGoldOpen = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureIdol,
            EMsgToCsfromGsGetAdventureEnemy = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdventureEnemy,
            EMsgToCsfromGsAdventureMonsterWin = (int)Gamelogic.MsgId.EMsgToCsfromGsAdventureMonsterWin,
            EMsgToCsfromGsAdventureBossWin = (int)Gamelogic.MsgId.EMsgToCsfromGsAdventureBossWin,
            EMsgToCsfromGsAdventureEnemyLose = (int)Gamelogic.MsgId.EMsgToCsfromGsAdventureEnemyLose,
            EMsgToCsfromGsOpenAdventureRestore = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureRestore,
            /// <summary>
            /// Two differently named server ids, MonsterClear and Compass, are both mapped here and
            /// end up in the same handler.
            /// </summary>
            EMsgToCsfromGsOpenAdventureAlter = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureMonsterClear,
            EMsgToCsfromGsOpenAdventureAlter2 = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureCompass,
            EMsgToCsfromGsAdventureStoneData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdventureThrone,
            EMsgToCsfromGsAdventureStoneOpen = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureThrone,
            EMsgToCsfromGsOpenAdventureNextMap = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureNextMap,
            EMsgToCsfromGsGetCurStamina = (int)Gamelogic.MsgId.EMsgToCsfromGsGetCurStamina,
            EMsgToCsfromGsOpenAdventureCommonEven = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenAdventureCommonEven,
            EMsgToCsfromGsAddHeroPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyAdventureFightersCost,
            EMsgToCsfromGsAddHeroCostItemData = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyAdventureFightersMake,
            EMsgToCsfromGsAdventureSpeExchange = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroTraitExChangeMake,
            EMsgToCsfromGsGetSmashResult = (int)Gamelogic.MsgId.EMsgToCsfromGsAdventureFastConsume,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class Const
        {
            public static class EventType
            {
                /// <summary>
                /// These values are cast with the "Logic2UI" channel string, so a listener must
                /// register under that channel and the same CS_Logic2UI id to receive them.
                /// </summary>
                public const int 冒险GS下发解锁格子 = (int)CS_Logic2UI.MsgId.UNLOCK_GRID;
                public const int 冒险更新英雄列表 = (int)CS_Logic2UI.MsgId.UPDATE_ADV_FIGHTERS;
                public const int UpdateAdvBagInfo = (int)CS_Logic2UI.MsgId.REFRESH_ADV_MAP_DATA;
                public const int BattleSpeedUp = (int)CS_Logic2UI.MsgId.SAVE_ADV_TEAM_POS;
                public const int UpdateGodPopup = (int)CS_Logic2UI.MsgId.GOD_GET;
                public const int AdvSpecTip = (int)CS_Logic2UI.MsgId.SHOW_SPE_EXCHANGE_TIP;
                public const int UpdateTipGodPopup = (int)CS_Logic2UI.MsgId.TIP_SHOW_SPE_EXCHANGE_COMFIRM_TIP;
                /// <summary>
                /// The only entry taken from CS_UI2Battle rather than CS_Logic2UI; every cast of it
                /// in this class passes the "UI2Battle" channel to match.
                /// </summary>
                public const int 主界面关闭 = (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW;
                public const int 更改地图 = (int)CS_Logic2UI.MsgId.CLEAR_GRID_EVENT;
                public const int 进入下一张地图 = (int)CS_Logic2UI.MsgId.GOTO_NEXT_ADV_MAP;
                public const int 英雄购买数据 = (int)CS_Logic2UI.MsgId.GET_ADV_ADD_HERO_PAGE_DATA;
                public const int 冒险更新扫荡结果 = (int)CS_Logic2UI.MsgId.ADV_SMASH_RESULT;
            }
        }

        /// <summary>
        /// Punishment kinds of an adventure event result.
        /// </summary>
        static class AdvEvePunishType
        {
            /// <summary>
            /// Compared against the reply's PunishType in EMsgToCsfromGsOpenAdventureCommonEven;
            /// EMPTY skips the penalty branch, HERO rebuilds the team list and GOOD shows the lost
            /// goods.
            /// </summary>
            public const int EMPTY = 0;
            public const int HERO = 1;
            public const int GOOD = 2;
        }

        /// <summary>
        /// Entry point for adventure replies. An id with no case falls through the switch and is
        /// ignored. Parser.ParseFrom throws on malformed bytes, and that exception leaves this
        /// method before any handler runs, so no state changes for that reply.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)DqNetMsg.EMsgToCsfromGsGetAdventureData:
                    EMsgToCsfromGsGetAdventureData(Gamelogic.ResGetAdventureData.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsUnlockAdventureGrid:
                    EMsgToCsfromGsUnlockAdventureGrid(Gamelogic.ResUnlockAdventureGrid.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAddAdventureFighter:
                    EMsgToCsfromGsAddAdventureFighter(Gamelogic.ResAdventureFighters.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsSetAdventureFighter:
                    EMsgToCsfromGsSetAdventureFighter(Gamelogic.ResSetAdventureFighters.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsUpdateAdventureTeam:
                    EMsgToCsfromGsUpdateAdventureTeam(Gamelogic.ResUpdateModuleTeamPos.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureBoxOpen:
                    EMsgToCsfromGsAdventureBoxOpen(Gamelogic.ResOpenAdventureBox.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureDiscountStoreData:
                    EMsgToCsfromGsAdventureDiscountStoreData(Gamelogic.ResGetAdventureDiscount.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureDiscountStoreOpen:
                    EMsgToCsfromGsAdventureDiscountStoreOpen(Gamelogic.ResPurchaseAdventureStore.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureStoreData:
                    EMsgToCsfromGsAdventureStoreData(Gamelogic.ResGetAdventureStore.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureStoreOpen:
                    EMsgToCsfromGsAdventureStoreOpen(Gamelogic.ResPurchaseAdventureStore.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureGoldOpen:
                    EMsgToCsfromGsAdventureGoldOpen(Gamelogic.ResOpenAdventureIdol.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsGetAdventureEnemy:
                    EMsgToCsfromGsGetAdventureEnemy(Gamelogic.ResOpenAdventureEnemy.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureMonsterWin:
                    EMsgToCsfromGsAdventureMonsterWin(Gamelogic.ResAdventureMonsterWin.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureBossWin:
                    // Boss-win and enemy-lose replies carry only a status, so both parse as
                    // ResStatus and their handlers decide what to do from client-side state alone.
                    EMsgToCsfromGsAdventureBossWin(Gamelogic.ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureEnemyLose:
                    EMsgToCsfromGsAdventureEnemyLose(Gamelogic.ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsOpenAdventureRestore:
                    EMsgToCsfromGsOpenAdventureRestore(Gamelogic.ResOpenAdventureRestore.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsOpenAdventureAlter:
                    // Both map-change ids use the same parser and the same handler, so any change
                    // to EMsgToCsfromGsOpenAdventureAlter affects both replies.
                    EMsgToCsfromGsOpenAdventureAlter(Gamelogic.ResAlterAdventureGrid.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsOpenAdventureAlter2:
                    EMsgToCsfromGsOpenAdventureAlter(Gamelogic.ResAlterAdventureGrid.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureStoneData:
                    EMsgToCsfromGsAdventureStoneData(Gamelogic.ResGetAdventureThrone.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureStoneOpen:
                    EMsgToCsfromGsAdventureStoneOpen(Gamelogic.ResOpenAdventureThrone.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsOpenAdventureNextMap:
                    EMsgToCsfromGsOpenAdventureNextMap(Gamelogic.ResOpenAdventureNextMap.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsGetCurStamina:
                    EMsgToCsfromGsGetCurStamina(Gamelogic.ResGetCurStamina.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsOpenAdventureCommonEven:
                    EMsgToCsfromGsOpenAdventureCommonEven(Gamelogic.ResOpenAdventureCommonEven.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAddHeroPageData:
                    EMsgToCsfromGsAddHeroPageData(Gamelogic.ResBuyAdventureFightersCost.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAddHeroCostItemData:
                    EMsgToCsfromGsAddHeroCostItemData(Gamelogic.ResBuyAdventureFightersMake.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsAdventureSpeExchange:
                    EMsgToCsfromGsAdventureSpeExchange(Gamelogic.ResHeroTraitList.Parser.ParseFrom(msgData));
                    break;
                case (int)DqNetMsg.EMsgToCsfromGsGetSmashResult:
                    EMsgToCsfromGsGetSmashResult(Gamelogic.ResAdventureFastConsume.Parser.ParseFrom(msgData));
                    break;
            }

        }
        /// <summary>
        /// Builds the whole adventure window model from one reply and opens UIAdventureWindow with
        /// it. Stamina and the tech list go to the blackboard first because later handlers read
        /// "AdvTechData" back when they rebuild hero lists; without this reply arriving first, they
        /// get null tech data.
        /// </summary>
        static void EMsgToCsfromGsGetAdventureData(Gamelogic.ResGetAdventureData resData)//获取冒险养成数据
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                GS2CSHandler.BlackBoard.WriteInfo("AdvTechData", resData.MyTechList);
                UIAdventureWindowData wData = new UIAdventureWindowData();
                // The map layout is produced locally by AdventureManager from the server's
                // MapType, while the per-cell contents come from GridData below.
                wData.MapData = HUSingleton<AdventureManager>.Instance.GenerateMap(resData.MapType);
                // Both arrays take the GridData length, for example 25 grids give 25 cell values
                // and 25 component slots; the component slots are left unfilled here.
                wData.CellData = new int[resData.GridData.Count];
                wData.CellItemCpts = new UIAdvCellItem[resData.GridData.Count];
                
                wData.MaxStamina = resData.StaminaMax;
                // RemainSec is narrowed to int by an unchecked cast, so a value above int.MaxValue
                // would wrap.
                wData.LeftSec = (int)resData.RemainSec;
                wData.CurIndex = resData.LastGrid;
                wData.CurFloor = resData.Floor;
                wData.FloorGroupId = resData.FloorGroup;
                wData.Status = resData.Status;
                wData.CurrentPet = GS2CSHandler.BuildPet(resData.PetInfo, User.Me.UserId);
                // Hero actors are built only when Status is 1; for any other status AdvHeroes is
                // not assigned in this method.
                if (wData.Status == 1)
                {
                    wData.AdvHeroes = new List<ReplayActorInfo>();
                    for (var i = 0; i < resData.HeroInfo.Count; i++)
                    {
                        var actorInfo = new ReplayActorInfo();
                        // Uses the reply's own tech list directly rather than the blackboard copy;
                        // both are the same object written a few lines above.
                        actorInfo.LoadReplayData(resData.HeroInfo[i], User.Me.UserId, resData.MyTechList, null);
                        wData.AdvHeroes.Add(actorInfo);
                    }
                }
                // Copies GridData element by element into the int array sized from the same count,
                // so indexes line up one to one with the server grid order.
                for (int i = 0; i < wData.CellData.Length; i++)
                {
                    wData.CellData[i] = resData.GridData[i];
                }
                DQWindowManager.Instance.OpenWindow<UIAdventureWindow>(wData);
            }
        }
        /// <summary>
        /// Stores the unlocked grid and the new stamina, then casts the unlock event so the UI
        /// reads them from the blackboard.
        /// </summary>
        static void EMsgToCsfromGsUnlockAdventureGrid(Gamelogic.ResUnlockAdventureGrid resData)//解锁格子（翻开遥控器）
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Note the key pairing here: "GridIndex" receives resData.GridId and "GridId"
                // receives resData.GridType, whereas other handlers write resData.GridId under
                // "GridId". Listeners of this event must read the keys with that pairing.
                GS2CSHandler.BlackBoard.WriteInt("GridIndex", resData.GridId);
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridType);
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.冒险GS下发解锁格子, "Logic2UI");

            }
        }
        /// <summary>
        /// Replaces the client's hero team with the server's list, rebuilding each hero as a
        /// ReplayActorInfo with the stored tech data, and also refreshes the pet before closing the
        /// team-select popup.
        /// </summary>
        static void EMsgToCsfromGsSetAdventureFighter(Gamelogic.ResSetAdventureFighters resData)//重新设置冒险队伍（在选择队伍界面使用）
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Reads the tech list saved by EMsgToCsfromGsGetAdventureData; if that reply has
                // not been handled yet, the default null is what LoadReplayData receives.
                var techData = GS2CSHandler.BlackBoard.GetInfo<Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord>>("AdvTechData", null);
                //客户端需要显示的数据
                List<ReplayActorInfo> heroInfos = new List<ReplayActorInfo>();
                for (int j = 0; j < resData.HeroList.Count; j++)
                {
                    ReplayActorInfo actorInfo = new ReplayActorInfo();
                    actorInfo.LoadReplayData(resData.HeroList[j], User.Me.UserId, techData, null);
                    heroInfos.Add(actorInfo);
                }
                // The whole list under "AdvFighters" is replaced, not merged, so the server list
                // must contain the complete team.
                GS2CSHandler.BlackBoard.WriteInfo("AdvFighters", heroInfos);
                GS2CSHandler.BlackBoard.WriteInfo("AdvPetInfo", GS2CSHandler.BuildPet(resData.PetInfo, User.Me.UserId));
                DQWindowManager.Instance.CloseWindow<UIAdvSelectHeroTeamPopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.冒险更新英雄列表, "Logic2UI");
            }
        }
        /// <summary>
        /// Same rebuild as the set-team handler but without the pet, and it additionally casts
        /// UpdateAdvBagInfo so the map view refreshes along with the hero list.
        /// </summary>
        static void EMsgToCsfromGsAddAdventureFighter(Gamelogic.ResAdventureFighters resData)//增加冒险队伍英雄（队伍未满，且拥有可用英雄）
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var techData = GS2CSHandler.BlackBoard.GetInfo<Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord>>("AdvTechData", null);
                List<ReplayActorInfo> heroInfos = new List<ReplayActorInfo>();
                for (int j = 0; j < resData.HeroList.Count; j++)
                {
                    ReplayActorInfo actorInfo = new ReplayActorInfo();
                    actorInfo.LoadReplayData(resData.HeroList[j], User.Me.UserId, techData, null);
                    heroInfos.Add(actorInfo);
                }
                GS2CSHandler.BlackBoard.WriteInfo("AdvFighters", heroInfos);
                DQWindowManager.Instance.CloseWindow<UIAdvSelectHeroTeamPopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.冒险更新英雄列表, "Logic2UI");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// Stores the reordered team data under "NewFightTeamData" and casts the BattleSpeedUp id,
        /// which is bound to SAVE_ADV_TEAM_POS, so the listener reads the new positions.
        /// </summary>
        static void EMsgToCsfromGsUpdateAdventureTeam(Gamelogic.ResUpdateModuleTeamPos resData)//宝箱领取后，改变出站位置
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInfo("NewFightTeamData", resData.TeamData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.BattleSpeedUp, "Logic2UI");
            }
        }
        /// <summary>
        /// Applies the box reward to the user, closes the box popup, shows the gained items when
        /// present and then marks the grid for the map refresh.
        /// </summary>
        static void EMsgToCsfromGsAdventureBoxOpen(Gamelogic.ResOpenAdventureBox resData)//冒险结束宝箱开启
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetReward(resData.Reward);
                // KeyData is a message field, which Google.Protobuf leaves null when the server
                // omits it, so goods are updated only when it was sent.
                if (resData.KeyData != null)
                {
                    User.Me.UpdateGoodData(resData.KeyData);
                }
                DQWindowManager.Instance.CloseWindow<UIAdventureBoxPopup>();
                if (resData.Reward.RewardData != null)
                {
                    // Converts the reward with a factor of 1; the penalty path in the random-event
                    // handler passes -1 instead.
                    CommonReward commonReward = CommonRewardHelper.GsReward2CommonReward(resData.Reward.RewardData, 1);
                    MessageBoxPopupData messageBox = new MessageBoxPopupData();
                    messageBox.MessageType = MessageBoxType.青灰获取物品弹窗;
                    messageBox.RewardList.Add(commonReward);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
                }
                // "GridId" is written before UpdateAdvBagInfo is cast so the map listener finds
                // the grid that was just consumed.
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// Builds one ShopItemData per commodity and opens the discount store popup with them,
        /// keeping the grid index so a later purchase can name the grid.
        /// </summary>
        static void EMsgToCsfromGsAdventureDiscountStoreData(Gamelogic.ResGetAdventureDiscount resData)//获取特惠商店数据
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIAdventureStorepopupData storeData = new UIAdventureStorepopupData();
                ShopItemData[] shopData = new ShopItemData[resData.Commodity.Count];
                for (int i = 0; i < resData.Commodity.Count; i++)
                {
                    ShopItemData newShop = new ShopItemData();
                    newShop.reward = CommonRewardHelper.GsReward2CommonReward(resData.Commodity[i].GoodData, 1);
                    newShop.price = resData.Commodity[i].Diamond;
                    // PostionID is the list position, so the first commodity is 0, the second 1,
                    // and so on; each item is offered once via remainNum 1.
                    newShop.PostionID = i;
                    newShop.remainNum = 1;
                    shopData[i] = newShop;
                }
                storeData.GridIndex = resData.GridId;
                MMLogger.Log("商店的gridId??" + resData.GridId);
                storeData.storeGoods = shopData;

                DQWindowManager.Instance.OpenWindow<UIAdventureStorepopup>(storeData);
            }
        }
        /// <summary>
        /// Applies a discount purchase: the reward popup appears only when GetReward was sent,
        /// while the diamond total, popup close and map refresh run either way.
        /// </summary>
        static void EMsgToCsfromGsAdventureDiscountStoreOpen(Gamelogic.ResPurchaseAdventureStore resData)//购买特惠商店商品
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (resData.GetReward != null)
                {
                    User.Me.UpdateGetReward(resData.GetReward);
                    CommonReward commonReward = CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData, 1);
                    MessageBoxPopupData messageBox = new MessageBoxPopupData();
                    messageBox.MessageType = MessageBoxType.青灰获取物品弹窗;
                    messageBox.RewardList.Add(commonReward);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
                }
                // Diamond from the reply is applied after any reward, so the total it sets is the
                // last diamond update made here.
                User.Me.UpdateDiamond(resData.Diamond);
                DQWindowManager.Instance.CloseWindow<UIAdventureStorepopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// The normal store carries a single commodity, so unlike the discount store it passes one
        /// ShopItemData and marks the popup with CellType.STORE.
        /// </summary>
        static void EMsgToCsfromGsAdventureStoreData(Gamelogic.ResGetAdventureStore resData)//普通商店数据（和特惠还是分开吧）
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIAdventurePopupData wData = new UIAdventurePopupData();
                wData.eventType = CellType.STORE;
                wData.gridId = resData.GridId;

                ShopItemData shopData = new ShopItemData();
                shopData.reward = CommonRewardHelper.GsReward2CommonReward(resData.Commodity.GoodData, 1);
                shopData.price = resData.Commodity.Diamond;
                wData.storeGoods = shopData;
                DQWindowManager.Instance.OpenWindow<UIAdventureStorepopup>(wData);
            }
        }
        /// <summary>
        /// Applies a normal-store purchase through UpdateServerGetReward, then the reply's diamond,
        /// then closes the store and shows what was bought. GetReward is used without a null check,
        /// so this path relies on the server always sending it.
        /// </summary>
        static void EMsgToCsfromGsAdventureStoreOpen(Gamelogic.ResPurchaseAdventureStore resData)//冒险购买商店商品
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UpdateServerGetReward(resData.GetReward);
                User.Me.UpdateDiamond(resData.Diamond);
                DQWindowManager.Instance.CloseWindow<UIAdventureStorepopup>();
                CommonReward commonReward = CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData, 1);
                MessageBoxPopupData messageBox = new MessageBoxPopupData();
                messageBox.MessageType = MessageBoxType.青灰获取物品弹窗;
                messageBox.RewardList.Add(commonReward);
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// Handles the gold idol: updates the orb goods, refreshes the map, then takes one of two
        /// branches depending on whether the server returned a hero. With a hero, its traits are
        /// reloaded and the god popup is updated with isAddNewSpec set to 1; without one, only the
        /// new trait id is stored and a tip event is cast.
        /// </summary>
        static void EMsgToCsfromGsAdventureGoldOpen(Gamelogic.ResOpenAdventureIdol resData)//金神像
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.OrbData);
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
                int isAddNewSpec = 0;

                if (resData.Hero!=null)
                {
                    // GetHeroById can return null when the hero is not held locally; the null is
                    // still written to "GodHero", so the popup listener must cope with it.
                    HeroInfo godHero = User.Me.GetHeroById(resData.Hero.UserHeroID);
                    if (godHero != null)
                    {
                        godHero.ReloadTraitsData(resData.Hero.TraitList);
                    }

                    GS2CSHandler.BlackBoard.WriteInfo("GodHero", godHero);
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_68"));
                    //适配后追加的特性
                    isAddNewSpec = 1;
                    GS2CSHandler.BlackBoard.WriteInt("isAddNewSpec", isAddNewSpec);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateGodPopup, "Logic2UI");
                }
                // Exactly one of this block and the one above runs, since both test the same Hero
                // field for null.
                if (resData.Hero == null)
                {
                    GS2CSHandler.BlackBoard.WriteInt("newSpeId", resData.NewTraitID);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.AdvSpecTip, "Logic2UI");
                    
                }
            }
        }

        /// <summary>
        /// Applies a trait exchange to a held hero and routes the refreshed hero to whichever popup
        /// is open: the god popup when UIAdventureGodPopup exists, otherwise the tip popup under
        /// the "TipSpeHero" and "isTipAddNewSpec" keys. Unlike the gold idol path, the new-trait
        /// flag stays 0 here.
        /// </summary>
        static void EMsgToCsfromGsAdventureSpeExchange(Gamelogic.ResHeroTraitList resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                int isAddNewSpec = 0;
                // HeroInfo is a message field and is dereferenced without a null check, so the
                // reply must always include it.
                HeroInfo godHero = User.Me.GetHeroById(resData.HeroInfo.UserHeroID);
                if (godHero != null)
                {
                    godHero.ReloadTraitsData(resData.HeroInfo.TraitList);
                }
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_67"));
                //判断是否在选择特性界面
                if (DQWindowManager.Instance.GetWindow<UIAdventureGodPopup>()!=null)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("GodHero", godHero);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateGodPopup, "Logic2UI");
                    GS2CSHandler.BlackBoard.WriteInt("isAddNewSpec", isAddNewSpec);
                }
                else
                {
                    
                    GS2CSHandler.BlackBoard.WriteInfo("TipSpeHero", godHero);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateTipGodPopup, "Logic2UI");
                    GS2CSHandler.BlackBoard.WriteInt("isTipAddNewSpec", isAddNewSpec);


                }
                
            }
        }
        /// <summary>
        /// Applies a server GetReward to the user: diamond and gold unconditionally, then hero
        /// fragments, equipment and items only for parts that are present. Only the normal-store
        /// purchase uses this; other handlers call User.Me.UpdateGetReward directly.
        /// </summary>
        static void UpdateServerGetReward(Gamelogic.GetReward getReward)
        {
            User.Me.UpdateDiamond(getReward.Diamond);
            User.Me.UpdateGold(getReward.Gold, false);
            if (getReward.HeroFragmentData != null)
            {
                User.Me.UpdateGoodData(getReward.HeroFragmentData);
            }
            if (getReward.EquipUserData != null)
            {
                User.Me.GainEquip(getReward.EquipUserData);
            }
            if (getReward.ItemData != null)
            {
                User.Me.UpdateGoodData(getReward.ItemData);
            }
        }
        /// <summary>
        /// Opens the throne or sword popup for a grid, with its table entry and the list of
        /// king-task demands that the popup shows.
        /// </summary>
        static void EMsgToCsfromGsAdventureStoneData(Gamelogic.ResGetAdventureThrone resData)//王位和宝剑的数据
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIAdvThroneData wData = new UIAdvThroneData();
                wData.GridIndex = resData.GridId;
                // GridIndex keeps the grid position (GridId) while GridInfo is looked up from the
                // grid type, so the two values come from different reply fields.
                wData.GridInfo = HUSingleton<AdventureDataManager>.Instance.GetAdvGrid(resData.GridType);
                MMLogger.Log("返回id  " + resData.GridId + "与 gridType ;" + resData.GridType);
                foreach (var t in resData.KingTaskDemandList)
                {

                    // The task type integer is cast straight to KingTaskDemandType; C# accepts
                    // values that have no named member, so an unknown type passes through
                    // unchanged.
                    KingTaskDemand demand = new KingTaskDemand((KingTaskDemandType)t.TaskType, t.TargetValue);
                    wData.DemandList.Add(demand);
                }
                DQWindowManager.Instance.OpenWindow<UIThroneOrSwordPopup>(wData);
            }
        }
        /// <summary>
        /// Applies the throne or sword reward, closes the popup, shows the items when present and
        /// marks the grid for the map refresh, in the same order as the box handler.
        /// </summary>
        static void EMsgToCsfromGsAdventureStoneOpen(Gamelogic.ResOpenAdventureThrone resData)//开启王位或宝剑
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetReward(resData.GetReward);
                DQWindowManager.Instance.CloseWindow<UIThroneOrSwordPopup>();
                if (resData.GetReward.RewardData != null)
                {
                    CommonReward commonReward = CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData, 1);
                    MessageBoxPopupData messageBox = new MessageBoxPopupData();
                    messageBox.MessageType = MessageBoxType.青灰获取物品弹窗;
                    messageBox.RewardList.Add(commonReward);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);

                }
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// Builds boss instances for a monster grid and opens the fight popup. All bosses share the
        /// reply's level and rank, and positions are numbered from 1: three monster ids give
        /// positions 1, 2 and 3.
        /// </summary>
        static void EMsgToCsfromGsGetAdventureEnemy(Gamelogic.ResOpenAdventureEnemy resData)//翻开怪物格子
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var bossIdList = resData.MonstersIDList;
                var level = resData.MonsterLevel;
                var rank = resData.MonsterRank;
                var bossInfos = new BossInfo[bossIdList.Count];
                for (int i = 0; i < bossIdList.Count; i++)
                {
                    bossInfos[i] = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(bossIdList[i]);
                    bossInfos[i].SetLevel(level);
                    bossInfos[i].SetRank(rank);
                    bossInfos[i].SetPosId(i + 1);
                    // UpdateAllInfo runs after level, rank and position are set so the derived
                    // values use them.
                    bossInfos[i].UpdateAllInfo();
                }

                // The grid index is kept on the blackboard under its own key as well as in the
                // popup data.
                GS2CSHandler.BlackBoard.WriteInt("CachedFightGridIndex", resData.GridId);
                UIAdventureFightPopupData wData = new UIAdventureFightPopupData();
                wData.GridIndex = resData.GridId;
                wData.GridInfo = HUSingleton<AdventureDataManager>.Instance.GetAdvGrid(resData.GridType);
                wData.BossData = bossInfos;
                DQWindowManager.Instance.OpenWindow<UIAdventureFightPopup>(wData);
            }
        }
        /// <summary>
        /// After a monster win, updates items and shows the reward box. In fast-fight mode the main
        /// data is requested at once and the box's confirm does nothing more; otherwise confirming
        /// casts the battle-exit event and requests main data when the scene switch closes. When
        /// RewardData is absent and fast fight is off, this handler sends no request.
        /// </summary>
        static void EMsgToCsfromGsAdventureMonsterWin(Gamelogic.ResAdventureMonsterWin resData)//钥匙战胜怪物
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (resData.ItemData != null)
                {
                    User.Me.UpdateGoodData(resData.ItemData);
                }
                if (resData.RewardData != null)
                {
                    CommonReward commonReward = CommonRewardHelper.GsReward2CommonReward(resData.RewardData, 1);
                    MessageBoxPopupData messageBox = new MessageBoxPopupData();
                    messageBox.MessageType = MessageBoxType.青灰获取物品弹窗;
                    messageBox.RewardList.Add(commonReward);
                    // The fast-fight flag is read when the player confirms, not when the reply
                    // arrives, so a change in between selects the other path.
                    messageBox.OnConfirm = delegate ()
                    {
                        if (!User.Me.LocalConfig.AdvFastFight)
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.主界面关闭,"UI2Battle");
                            DQWindowManager.Instance.SceneSwitch.SetOnClose(() => {
                                CS2GSHandler.ReqAdventureMainData();
                            });
                        }
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
                }
                if (User.Me.LocalConfig.AdvFastFight)
                {
                    CS2GSHandler.ReqAdventureMainData();
                }

            }
        }
        /// <summary>
        /// A boss win has no payload; the only work is returning to the adventure by requesting
        /// main data, directly or after the scene switch closes.
        /// </summary>
        static void EMsgToCsfromGsAdventureBossWin(Gamelogic.ResStatus resData)//战胜boss
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {

                if (User.Me.LocalConfig.AdvFastFight)
                {
                    CS2GSHandler.ReqAdventureMainData();
                }
                else
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.主界面关闭, "UI2Battle");
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(() => {

                        CS2GSHandler.ReqAdventureMainData();
                    });
                }

            }
        }
        /// <summary>
        /// Handles a loss. If the "IsAdventureExit" flag is set, it is reset to false and main data
        /// is requested without any popup; the reset makes the flag one-shot. Otherwise a confirm
        /// box is shown and confirming returns to the adventure through the same fast-fight split
        /// as the win handlers.
        /// </summary>
        static void EMsgToCsfromGsAdventureEnemyLose(Gamelogic.ResStatus resData)//战胜怪物
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (GS2CSHandler.BlackBoard.GetInfo<bool>("IsAdventureExit", false))
                {
                    GS2CSHandler.BlackBoard.WriteInfo("IsAdventureExit", false);
                    CS2GSHandler.ReqAdventureMainData();
                    return;
                }
                MessageBoxPopupData messageBox = new MessageBoxPopupData();
                messageBox.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_46");
                messageBox.MessageType = MessageBoxType.白框单确认适配高度;
                messageBox.OnConfirm = delegate () {
                    if (!User.Me.LocalConfig.AdvFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.主界面关闭, "UI2Battle");
                        DQWindowManager.Instance.SceneSwitch.SetOnClose(() => {

                            CS2GSHandler.ReqAdventureMainData();
                        });
                    }
                    else
                    {
                        CS2GSHandler.ReqAdventureMainData();
                    }
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
            }
        }
        /// <summary>
        /// Handles a diamond stamina restore: stores the new stamina and grid, replaces the event
        /// popup with a message-only result popup and refreshes the map.
        /// </summary>
        static void EMsgToCsfromGsOpenAdventureRestore(Gamelogic.ResOpenAdventureRestore resData)//使用钻石恢复体力
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("恢复全部体力");
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                GS2CSHandler.BlackBoard.WriteInt("GridIndex", resData.GridId);
                DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
                UIAdvResultData wData = new UIAdvResultData();
                // GetAdvResult is dereferenced at once, so ResultId must exist in the adventure
                // data table.
                wData.showMes = HUSingleton<AdventureDataManager>.Instance.GetAdvResult(resData.ResultId).LocalDes;
                wData.popupType = AdvResultPopupType.MessageOnly;
                DQWindowManager.Instance.OpenWindow<UIAdvResultPopup>(wData);
                GS2CSHandler.BlackBoard.WriteInt("GridId", resData.GridId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
                // This event is cast by a literal id with no Const entry, so a search for the
                // Const name will not find this cast.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(114, "Logic2UI");

            }
        }
        /// <summary>
        /// Shared by both map-change replies. It shows the result text, stores the new grid data
        /// under "NextMapData" and only then casts the map-change event so the listener reads the
        /// new data.
        /// </summary>
        static void EMsgToCsfromGsOpenAdventureAlter(Gamelogic.ResAlterAdventureGrid resData)//翻开改变地图
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
                UIAdvResultData wData = new UIAdvResultData();
                MMLogger.Log("全清结果UI  " + resData.ResultId);
                wData.showMes = HUSingleton<AdventureDataManager>.Instance.GetAdvResult(resData.ResultId).LocalDes;
                wData.popupType = AdvResultPopupType.MessageOnly;
                DQWindowManager.Instance.OpenWindow<UIAdvResultPopup>(wData);
                GS2CSHandler.BlackBoard.WriteInfo("NextMapData", resData.GridData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.更改地图, "Logic2UI");
            }
        }
        /// <summary>
        /// Handles the portal. When every floor is passed, a message box is shown and confirming
        /// requests main data. Otherwise all next-map values are written to the blackboard before
        /// the next-map event is cast, and any rewards are applied and shown in a reward result
        /// popup.
        /// </summary>
        static void EMsgToCsfromGsOpenAdventureNextMap(Gamelogic.ResOpenAdventureNextMap resData)//传送门传送进下个地图
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {

                if (resData.IsAllPass)
                {
                    DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
                    MessageBoxPopupData messageBox = new MessageBoxPopupData();
                    messageBox.MessageType = MessageBoxType.白框单确认适配高度;
                    messageBox.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_55");
                    messageBox.OnConfirm = delegate () {
                        CS2GSHandler.ReqAdventureMainData();
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBox);
                    return;
                }
                else
                {
                    GS2CSHandler.BlackBoard.WriteInt("NextMapSeed", resData.MapType);
                    GS2CSHandler.BlackBoard.WriteInfo("NextMapData", resData.GridData);
                    GS2CSHandler.BlackBoard.WriteInt("LastGridIndex", resData.LastGrid);
                    GS2CSHandler.BlackBoard.WriteInt("NextFloor", resData.Floor);
                    GS2CSHandler.BlackBoard.WriteInt("NextFloorGroupId", resData.FloorGroup);
                    DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.进入下一张地图, "Logic2UI");
                    if (resData.GetRewards != null)
                    {
                        var getReward = resData.GetRewards;
                        // Rewards are applied to the user before the popup is built, so the totals
                        // are already updated while the popup is on screen.
                        User.Me.UpdateGetRewardList(getReward);
                        if (resData.GetRewards.RewardData != null)
                        {
                            var rewardData = resData.GetRewards.RewardData;
                            UIAdvResultData wData = new UIAdvResultData();
                            List<CommonReward> rewardList = new List<CommonReward>();
                            // One CommonReward per entry, each with factor 1; for example two
                            // reward entries give a popup listing two items.
                            for (int i = 0; i < rewardData.Count; i++)
                            {
                                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(rewardData[i], 1));
                            }
                            wData.rewardList = rewardList;
                            wData.popupType = AdvResultPopupType.Rewards;
                            wData.showMes = LocalizationHelper.FormatString("Local_CS_ZYY_137");
                            DQWindowManager.Instance.OpenWindow<UIAdvResultPopup>(wData);
                            

                        }

                    }
                    else
                    {
                        MMLogger.Log("奖励为空");

                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Stores stamina and the regeneration countdown, then casts a literal event id so the
        /// stamina display can read both keys.
        /// </summary>
        static void EMsgToCsfromGsGetCurStamina(Gamelogic.ResGetCurStamina resData)//获取当前体力
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                // RemainSec is narrowed to int by an unchecked cast, as in the window data
                // handler.
                GS2CSHandler.BlackBoard.WriteInt("LeftSec", (int)resData.RemainSec);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(112, "Logic2UI");
            }
        }
        /// <summary>
        /// Resolves a random event: applies gained rewards, builds a result popup, applies any
        /// penalty, then refreshes the map and stamina. The popup starts as message-only and
        /// becomes a reward list when a penalty of goods or any gained reward exists.
        /// </summary>
        static void EMsgToCsfromGsOpenAdventureCommonEven(Gamelogic.ResOpenAdventureCommonEven resData)//翻开随机事件
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var techData = GS2CSHandler.BlackBoard.GetInfo<Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord>>("AdvTechData", null);
                // GetRewards is used here and below without a null check, so the reply must always
                // carry it.
                User.Me.UpdateGetRewardList(resData.GetRewards);
                DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
                UIAdvResultData wData = new UIAdvResultData();
                wData.showMes = HUSingleton<AdventureDataManager>.Instance.GetAdvResult(resData.ResultId).LocalDes;
                wData.popupType = AdvResultPopupType.MessageOnly;

                //惩罚列表
                if (resData.PunishType != AdvEvePunishType.EMPTY)
                {
                    // A hero penalty replaces "AdvFighters" with the surviving heroes sent by the
                    // server and casts a literal event id so the team view updates.
                    if (resData.PunishType == AdvEvePunishType.HERO)
                    {
                        List<ReplayActorInfo> heroInfos = new List<ReplayActorInfo>();
                        for (int j = 0; j < resData.HeroList.Count; j++)
                        {
                            ReplayActorInfo actorInfo = new ReplayActorInfo();
                            actorInfo.LoadReplayData(resData.HeroList[j], User.Me.UserId, techData, null);
                            heroInfos.Add(actorInfo);
                        }

                        GS2CSHandler.BlackBoard.WriteInfo("AdvFighters", heroInfos);
                        MMLogger.Log("失去了英雄，当前剩余英雄数量为" + heroInfos.Count);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(109, "Logic2UI");

                    }
                    else if (resData.PunishType == AdvEvePunishType.GOOD)
                    {
                        List<CommonReward> rewardList = new List<CommonReward>();
                        // The lost goods are converted with factor -1, unlike the factor 1 used
                        // for gains.
                        rewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.Puinish.RewardData, -1));
                        wData.rewardList = rewardList;
                        wData.popupType = AdvResultPopupType.Rewards;
                    }
                }
                // RewardData is a repeated field, so it is never null in Google.Protobuf and Count
                // is 0 when nothing was gained.
                var rewardInfo = resData.GetRewards.RewardData;
                //奖励列表

                if (rewardInfo.Count > 0)
                {
                    List<CommonReward> showReward = new List<CommonReward>();
                    for (int i = 0; i < rewardInfo.Count; i++)
                    {
                        showReward.Add(CommonRewardHelper.GsReward2CommonReward(rewardInfo[i], 1));
                    }
                    // When gains exist, this list replaces any goods-penalty list set above, so
                    // the popup then shows only the gains.
                    wData.rewardList = showReward;
                    wData.popupType = AdvResultPopupType.Rewards;
                }

                DQWindowManager.Instance.OpenWindow<UIAdvResultPopup>(wData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.UpdateAdvBagInfo, "Logic2UI");
                // Stamina is written after the map refresh event and just before the final literal
                // event, which is the cast that follows the stamina write.
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(115, "Logic2UI");
            }
        }
        /// <summary>
        /// Stores the diamond cost of buying a hero and casts the event that makes the purchase
        /// page read "AddHeroCost".
        /// </summary>
        static void EMsgToCsfromGsAddHeroPageData(Gamelogic.ResBuyAdventureFightersCost resData)//购买英雄页面数据
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInt("AddHeroCost", resData.Cost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.英雄购买数据, "Logic2UI");
            }
        }
        /// <summary>
        /// Applies a diamond hero purchase: sets the new diamond total and replaces "AdvFighters"
        /// with the server's full hero list, rebuilt with the stored tech data.
        /// </summary>
        static void EMsgToCsfromGsAddHeroCostItemData(Gamelogic.ResBuyAdventureFightersMake resData)//钻石购买英雄领取
        {
            // The tech list is read before the status check; on a failed reply it is read and then
            // not used.
            var techData = GS2CSHandler.BlackBoard.GetInfo<Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord>>("AdvTechData", null);
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateDiamond(resData.CurDiamond);
                List<ReplayActorInfo> heroInfos = new List<ReplayActorInfo>();
                for (int j = 0; j < resData.HeroList.Count; j++)
                {
                    ReplayActorInfo actorInfo = new ReplayActorInfo();
                    actorInfo.LoadReplayData(resData.HeroList[j], User.Me.UserId, techData, null);
                    heroInfos.Add(actorInfo);
                }
                GS2CSHandler.BlackBoard.WriteInfo("AdvFighters", heroInfos);
                DQWindowManager.Instance.CloseWindow<UIAdvSelectHeroTeamPopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.冒险更新英雄列表, "Logic2UI");
            }
        }

        /// <summary>
        /// Applies a fast-clear result: stores stamina, applies rewards, closes the clear popup and
        /// shows a scrolling reward box, then casts the clear-result event.
        /// </summary>
        static void EMsgToCsfromGsGetSmashResult(Gamelogic.ResAdventureFastConsume resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("扫荡结果");
                GS2CSHandler.BlackBoard.WriteInt("AdvStamina", resData.Stamina);
                User.Me.UpdateGetRewardList(resData.GetRewards);
                DQWindowManager.Instance.CloseWindow<UIAdvSmashPopup>();
              
                List<CommonReward> showReward = new List<CommonReward>();
                var rewarddata = resData.GetRewards.RewardData;
                // With no reward entries the list stays empty and the reward box still opens,
                // showing no items.
                if (rewarddata.Count > 0)
                {
                   
                    for (int i = 0; i < rewarddata.Count; i++)
                    {
                        showReward.Add(CommonRewardHelper.GsReward2CommonReward(rewarddata[i], 1));
                    }
                   
                }

                MessageBoxPopupData wData = new MessageBoxPopupData();
                wData.MessageType = MessageBoxType.滚动物品获取弹窗;
                wData.RewardList = showReward;
                wData.Title = LocalizationHelper.FormatString("Local_CS_ZYY_192");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(wData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(Const.EventType.冒险更新扫荡结果, "Logic2UI");
            }

        }
    }
}
