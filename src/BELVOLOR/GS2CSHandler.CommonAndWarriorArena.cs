/*
 * Processes server responses for mail reward claims, forced logout, artifact changes, timed
 * red-dot data, purchased goods and the warrior arena. Most handlers first pass the response
 * status to CheckSuccess, which shows an error popup and returns false on failure, so nothing else
 * changes. On success they update User.Me, write values to BlackBoard keys, and either cast
 * numbered events on a named channel or open a window with DQWindowManager. Handlers share state
 * through those keys. The battle-win handler reads WarriorArenaMyHeroes and
 * WarriorArenaOppoHeroes, and it reads WarriorEnemyName, which the enemy-data handler stores, so
 * the enemy-data response must arrive first.
 */
using Gamelogic;
using MMLib;
using System.Collections.Generic;
using UnityEngine;


namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        // 领取单个邮件返回
        static void EMsgToCsfromGsGetOneMailRewards(ResGetOneMailRewards resData)
        {
            // On a failed status nothing is updated, and CheckSuccess has already shown the
            // server's error text in a short popup.
            if (CheckSuccess(resData.ReqStatus))
            {
                // 更新本地奖励数据到user
                User.Me.UpdateGetRewardList(resData.GetRewards);
                // Each server reward is converted to the CommonReward form the popup shows. The
                // single-mail path keeps server order, while the claim-all handler sorts its list.
                List<CommonReward> tempList = new List<CommonReward>();
                foreach (var tempReward in resData.GetRewards.RewardData)
                {
                    tempList.Add(CommonRewardHelper.GsReward2CommonReward(tempReward));
                }
                // The popup is built only after User.Me has taken the rewards, so inventory
                // already holds them when the window opens.
                MessageBoxPopupData tempData = new MessageBoxPopupData();
                tempData.MessageType = MessageBoxType.滚动物品获取弹窗;
                tempData.RewardList = tempList;
                tempData.Title = MMLib.LocalizationHelper.FormatString("Local_CS_JG_26");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
                // The claimed mail id is written before event 49 is cast, so it is already on the
                // blackboard when that event fires.
                BlackBoard.WriteInfo("RecieveMailID", resData.MailId);
                MMMessageSystem.Instance.CastEvent(49, "Logic2UI");

                // Event 48 is cast by both mail handlers after their own specific event (49 or
                // 50).
                MMMessageSystem.Instance.CastEvent(48, "Logic2UI");
                // The response carries the updated unclaimed count, and SetUnReceivedSign stores
                // it under the key for its type and casts the matching event.
                SetUnReceivedSign(resData.MailunReceiveSign);
            }
        }

        // 一键领取邮件返回
        static void EMsgToCsfromGsGetAllMailRewards(ResGetAllMailRewards resData)
        {
            // Works like the single-mail claim, except that no mail id is stored, the reward list
            // is sorted, and event 50 replaces event 49.
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetRewardList(resData.GetRewards);
                List<CommonReward> tempList = new List<CommonReward>();
                foreach (var tempReward in resData.GetRewards.RewardData)
                {
                    tempList.Add(CommonRewardHelper.GsReward2CommonReward(tempReward));
                }
                MessageBoxPopupData tempData = new MessageBoxPopupData();
                tempData.MessageType = MessageBoxType.滚动物品获取弹窗;
                // The list goes through SortCommomRewardList before display, whereas the
                // single-mail popup shows rewards in the order received.
                tempData.RewardList = CommonRewardHelper.SortCommomRewardList(tempList);
                tempData.Title = MMLib.LocalizationHelper.FormatString("Local_CS_JG_26");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
                MMMessageSystem.Instance.CastEvent(50, "Logic2UI");
                MMMessageSystem.Instance.CastEvent(48, "Logic2UI");
                SetUnReceivedSign(resData.MailunReceiveSign);
            }
        }

        /// <summary>
        /// Handles a server-initiated logout by showing a confirm box and then closing the network
        /// connection. The box stays on screen after the disconnect, and its confirm button quits
        /// the application.
        /// </summary>
        static void EMsgToCsfromGsNotifyUserLeave(NotifyUserLeave resData)
        {
            MessageBoxPopupData tempData = new MessageBoxPopupData();
            tempData.MessageType = MessageBoxType.白框单确认适配高度;
            tempData.Title = MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_37");
            // When IsStringKey is set, a fixed localized message is shown. Otherwise the server's
            // Reason text is displayed as sent, without going through localization.
            if (resData.IsStringKey)
            {
                tempData.Content = MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_36");
            }
            else
            {
                tempData.Content = resData.Reason;
            }
            // The callback runs only when the player confirms. Until then the application keeps
            // running with the connection already closed.
            tempData.OnConfirm = () =>
            {
                Application.Quit();
            };
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
            // The connection is closed right after the popup opens, without waiting for
            // confirmation, and the log manager is told the user disconnected.
            NetworkManager.Instance.Close();
            UpsLogManager.Instance.OnUserDisconnect(true);
        }

        //检查成功并弹出错误提示
        internal static bool CheckSuccess(ReqStatus status)
        {
            // Any non-zero RcCode counts as failure. ErrorInfo is passed to FormatString as a
            // localization key and shown in a short popup. For example, RcCode 0 returns true with
            // no window, and RcCode 3 opens the popup and returns false.
            if (status.RcCode != 0)
            {
                MessageBoxPopupData tempData = new MessageBoxPopupData();
                tempData.MessageType = MessageBoxType.青灰短提示;
                tempData.Content = MMLib.LocalizationHelper.FormatString(status.ErrorInfo);
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
            }
            return status.RcCode == 0;
        }

        /// <summary>
        /// Stores a pending-count value under a blackboard key chosen by Type and casts a
        /// NewLogic2UI event so listeners can refresh. Types without a case, such as 4, 5 or 12,
        /// are ignored and leave the blackboard unchanged.
        /// </summary>
        internal static void SetUnReceivedSign(UnReceiveSign unReceive)
        {
            switch (unReceive.Type)
            {
                case 1://主线任务
                    // Types 1 and 2 write different keys but cast the same event 3, so listeners
                    // of that event are notified for both counts.
                    BlackBoard.WriteInfo("unReceivedTask", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(3, "NewLogic2UI");
                    break;
                case 2://成就任务

                    MMLogger.Log(" 成就可领取数量  "+unReceive.Amount);
                    BlackBoard.WriteInfo("unReceivedAchievement", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(3, "NewLogic2UI");
                    break;
                case 3://Mail邮件页面
                    // The mail count casts event 4, which differs from the event 3 shared by the
                    // task types.
                    BlackBoard.WriteInfo("unReceivedMail", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(4, "NewLogic2UI");//主界面右边按钮红点
                    break;
                case 6:
                    // Types 6, 7 and 8 each have their own key and their own event number (16, 17
                    // and 18).
                    BlackBoard.WriteInfo("unReceivedFund", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(16, "NewLogic2UI");//基金界面红点
                    break;
                case 7://好友请求
                    BlackBoard.WriteInfo("unReceivedFriendReq", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(17, "NewLogic2UI");//控制主界面好友按钮上的好友请求红点
                    break;
                case 8:
                    BlackBoard.WriteInfo("unReceivedTrainTowerStore", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(18, "NewLogic2UI");
                    break;
                case 9:
                    MMLogger.Log(" 累计充值月卡  激活数量  " + unReceive.Amount);
                    // Types 9 and 10 keep separate keys but share event 19, so one notification
                    // follows either count changing.
                    BlackBoard.WriteInfo("unReceivedCumulativeKingdomCard", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(19, "NewLogic2UI");
                    break;
                case 10:
                    MMLogger.Log(" 累计充值终身卡  激活数量  " + unReceive.Amount);
                    BlackBoard.WriteInfo("unReceivedCumulativeLifeCard", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(19, "NewLogic2UI");
                    break;
                ///////////////////////////////////////////////   活动
                case 102:
                    MMLogger.Log(" 金币副本  数量  " + unReceive.Amount);
                    // The activity counts from type 102 on are written with WriteInt, whereas the
                    // counts for types 1 to 10 use WriteInfo.
                    BlackBoard.WriteInt("unReceivedGoldInstance", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(20, "NewLogic2UI");
                    break;
                case 103:
                    MMLogger.Log(" 经验副本  数量  " + unReceive.Amount);
                    BlackBoard.WriteInt("unReceivedExpInstance", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(21, "NewLogic2UI");
                    break;
                case 104:
                    MMLogger.Log(" 英雄碎片副本  数量  " + unReceive.Amount);
                    BlackBoard.WriteInt("unReceivedHeroFragInstance", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(22, "NewLogic2UI");
                    break;
                case 105:
                    MMLogger.Log(" 命运石副本  数量  " + unReceive.Amount);
                    BlackBoard.WriteInt("unReceivedFateInstance", unReceive.Amount);
                    MMMessageSystem.Instance.CastEvent(23, "NewLogic2UI");
                    break;
                ///////////////////////////////////////////////  PVE   
                case 200:
                    // The count is stored only when the module is unlocked. While it is locked the
                    // update is dropped and any earlier value under the key stays as it was.
                    if (CommonConfig.Instance.IsUnlockByModuleId(ModuleUnlockType.大逃杀))
                    { 
                        MMLogger.Log(" 大逃杀    " + unReceive.Amount);
                        BlackBoard.WriteInt("unReceivedAutoArenaBattle", unReceive.Amount);
                        MMMessageSystem.Instance.CastEvent(24, "NewLogic2UI");
                    }
                  
                    break;
                case 201:
                    // Type 201 follows the same rule as 200, but it is gated on a different module
                    // and casts event 27.
                    if (CommonConfig.Instance.IsUnlockByModuleId(ModuleUnlockType.公会))
                    { 
                        MMLogger.Log(" 公会Boss    " + unReceive.Amount);
                        BlackBoard.WriteInt("unReceivedGuildBoss", unReceive.Amount);
                        MMMessageSystem.Instance.CastEvent(27, "NewLogic2UI");
                    }  
                    break;

                // Type 11 is matched by value, so its place after the PVE cases has no effect. It
                // is also skipped while its module is locked.
                case 11://国王赏赐
                    if (CommonConfig.Instance.IsUnlockByModuleId(ModuleUnlockType.国王悬赏))
                    {
                        MMLogger.Log("国王悬赏"+ unReceive.Amount);
                        BlackBoard.WriteInt("unReceivedKingTask", unReceive.Amount);
                        MMMessageSystem.Instance.CastEvent(28, "NewLogic2UI");
                    }
                    break;


            }
        }
        /// <summary>
        /// Opens the reward popup in the 青灰获取物品弹窗 style. A null onConfirm is passed through
        /// unchanged when the caller gives no callback.
        /// </summary>
        internal static void ShowRewardPopup(List<CommonReward> rewardList, System.Action onConfirm = null)
        {
            MessageBoxPopupData tempData = new MessageBoxPopupData();
            tempData.MessageType = MessageBoxType.青灰获取物品弹窗;
            tempData.RewardList = rewardList;
            tempData.OnConfirm = onConfirm;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
        }

        /// <summary>
        /// Rebuilds a PetInfo from replay data. It takes the template by PetBaseID and an owner
        /// built from userId and ZooLevel, then applies star, talents and halo levels. Null input
        /// returns null before any lookup.
        /// </summary>
        internal static PetInfo BuildPet(ReplayUserPetInfo petData, string userId)
        {
            if (petData == null)
            {
                return null;
            }
            MMLogger.Log("petData的baseId为" + petData.PetBaseID);
            SimplePetOwner owner = new SimplePetOwner(userId, petData.ZooLevel);
            PetInfo info = new PetInfo(HUSingleton<PetManager>.Instance.GetPetTemplate(petData.PetBaseID), owner);
            info.UserData.Star = petData.Star;
            info.ResetTalents(petData.TalentList);
            // The list position is used as the halo slot, so entry 0 sets slot 0 and entry 1 sets
            // slot 1. A list with three entries therefore fills slots 0 to 2.
            for (int i = 0; i < petData.HaloLevelList.Count; i++)
            {
                info.UpdateHaloLevel(petData.HaloLevelList[i], i);
            }
            // UpdateAll runs after every field is set, so anything it derives sees the final star,
            // talents and halo levels.
            info.UpdateAll();
            return info;
        }

        /// <summary>
        /// Applies the changed items and gold, then snapshots the hero's fight attributes before
        /// and after loading the new artifact and passes both snapshots to ShowAttriChange.
        /// </summary>
        static void EMsgToCsfromGsArtifactLevelUp(ResArtifactLevelUp resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.ChangeItem);
                User.Me.UpdateGold(resData.Gold);
                HeroInfo hero = User.Me.GetHeroById(resData.UserHeroId);
                // This snapshot is taken before ReloadAtrifactData, so it holds the attributes as
                // they were before the upgrade.
                Dictionary<int, int> preAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                if (hero != null)
                {
                    hero.ReloadAtrifactData(resData.NewArtifactID);
                }
                Dictionary<int, int> afterAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                ShowAttriChange(preAtrriDic, afterAtrriDic);
                // The level-up and exchange handlers both cast event 132, while the check handler
                // casts 133.
                MMMessageSystem.Instance.CastEvent(132, "Logic2UI");
            }
        }

        /// <summary>
        /// Same steps as the level-up handler: items and gold are updated, the artifact is reloaded
        /// between the two attribute snapshots, and event 132 is cast.
        /// </summary>
        static void EMsgToCsfromGsArtifactExchange(ResArtifactExchange resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.ChangeItem);
                User.Me.UpdateGold(resData.Gold);
                HeroInfo hero = User.Me.GetHeroById(resData.UserHeroId);
                Dictionary<int, int> preAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                if (hero != null)
                {
                    hero.ReloadAtrifactData(resData.NewArtifactID);
                }
                Dictionary<int, int> afterAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                ShowAttriChange(preAtrriDic, afterAtrriDic);

                MMMessageSystem.Instance.CastEvent(132, "Logic2UI");
            }
        }

        /// <summary>
        /// Unlike the level-up and exchange handlers, this one changes no items or gold. It only
        /// reloads the artifact, shows the attribute difference and casts event 133.
        /// </summary>
        static void EMsgToCsfromGsArtifactCheck(ResArtifactCheck resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HeroInfo hero = User.Me.GetHeroById(resData.UserHeroId);
                Dictionary<int, int> preAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                if (hero != null)
                {
                    hero.ReloadAtrifactData(resData.NewArtifactID);
                }
                Dictionary<int, int> afterAtrriDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(hero.HeroFightAttriInfo);
                ShowAttriChange(preAtrriDic, afterAtrriDic);
                MMMessageSystem.Instance.CastEvent(133, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsCheckLeftSec(ResCheckLeftSec resData)
        {
            // RcCode is tested directly instead of through CheckSuccess, so a failed response is
            // dropped without any error popup.
            if (resData.ReqStatus.RcCode == 0)
            {
                HandleRedDotData(resData.RedDot);
            }
        }

        /// <summary>
        /// For each countdown type, the current ServerTime is stored as a base time next to the
        /// status and LeftSec, which records when the remaining seconds were received. Then a
        /// NewLogic event numbered by type is cast. Unknown types are ignored.
        /// </summary>
        internal static void HandleRedDotData(Gamelogic.RedDot data)
        {
            switch (data.Type)
            {
                case 1:
                    // Type 1 maps to event 4, and types 2 to 5 follow on as events 5 to 8.
                    BlackBoard.WriteLong("PubBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("PubRDStatus", data.Status);
                    BlackBoard.WriteLong("PubRDLeftSec", data.LeftSec);
                    MMMessageSystem.Instance.CastEvent(4, "NewLogic");
                    break;
                case 2:
                    BlackBoard.WriteLong("KingTaskBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("KingTaskRDStatus", data.Status);
                    BlackBoard.WriteLong("KingTaskRDLeftSec", data.LeftSec);
                    MMMessageSystem.Instance.CastEvent(5, "NewLogic");
                    break;
                case 3:
                    BlackBoard.WriteLong("SummonBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("SummonRDStatus", data.Status);
                    BlackBoard.WriteLong("SummonRDLeftSec", data.LeftSec);
                    MMLogger.Log("免费召唤状态: " + data.Status + "剩余时间：" + data.LeftSec);

                    MMMessageSystem.Instance.CastEvent(6, "NewLogic");
                    break;
                case 4:
                    BlackBoard.WriteLong("SignBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("SignRDStatus", data.Status);
                    BlackBoard.WriteLong("SignRDLeftSec", data.LeftSec);
                    MMMessageSystem.Instance.CastEvent(7, "NewLogic");
                    break;
                case 5:
                    BlackBoard.WriteLong("GoldGetBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("GoldGetRDStatus", data.Status);
                    MMLogger.Log("点金状态: " + data.Status + "剩余时间：" + data.LeftSec);
                    BlackBoard.WriteLong("GoldGetRDLeftSec", data.LeftSec);
                    MMMessageSystem.Instance.CastEvent(8, "NewLogic");
                    break;
                case 6:
                     // Type 6 stores only the remaining seconds, narrowed from long to int, with
                     // no base time or status, and it notifies the Fortress_L2U channel instead of
                     // NewLogic.
                     BlackBoard.WriteInt("FortressTicketLeftSec", (int)data.LeftSec);

                    MMMessageSystem.Instance.CastEvent(13, "Fortress_L2U");
                   
                    break;
                case 7:
                    // Type 7 maps to event 9, continuing the NewLogic numbering used by types 1 to
                    // 5.
                    BlackBoard.WriteLong("WeeklySignBaseTime", ScheduleManager.Instance.ServerTime);
                    BlackBoard.WriteInt("WeeklySignRDStatus", data.Status);
                    MMLogger.Log("七天签到: " + data.Status + "剩余时间：" + data.LeftSec);
                    BlackBoard.WriteLong("WeeklySignRDLeftSec", data.LeftSec);
                    MMMessageSystem.Instance.CastEvent(9, "NewLogic");
                    break;

            }
        }

        /// <summary>
        /// Type 3 goods arrive as equipment and go through GainEquip. Types 4, 5, 6, 9 and 10
        /// update item data. Any other type, such as 1, 2, 7 or 8, changes nothing here.
        /// </summary>
        internal static void UpdatePurchaseGoodData(PurchasedGood goodsData)
        {
            switch (goodsData.GoodType)
            {
                case 3:
                    User.Me.GainEquip(goodsData.EquipUserData);
                    break;

                case 4:
                case 5:
                case 6:
                case 9:
                case 10:
                    User.Me.UpdateGoodData(goodsData.ItemData);
                    break;
            }
        }

        #region 勇士赛赛协议
        /// <summary>
        /// 加入勇士赛
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsJoinWarriorArenaBattle(ResJoinFairArenaBattle resData)
        {
            // Updates the ticket count from RemainTicket and turns each offered hero into an
            // ArenaActorInfo owned by the current user. It then stores the status and the list
            // before casting event 191.
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("勇士赛当前阶段：" + resData.FairArenaStatus);
                User.Me.UpdateGoodData(resData.RemainTicket);
                List<ArenaActorInfo> MyHeroes = new List<ArenaActorInfo>();

                var resHeros = resData.SelectHeroList;
                for (int i = 0; i < resHeros.Count; i++)
                {
                    var newActor = new ArenaActorInfo();
                    var tempData = resHeros[i];
                    newActor.LoadActorData(tempData, User.Me.UserId);
                    MyHeroes.Add(newActor);
                }
                // WarriorStatus is overwritten by each warrior arena handler that receives a
                // status, so the blackboard holds the latest phase from the server.
                BlackBoard.WriteInt("WarriorStatus", resData.FairArenaStatus);
                BlackBoard.WriteInfo("WarriorOptionHeroes", MyHeroes);
                MMMessageSystem.Instance.CastEvent(191, "Logic2UI");
            }
        }

        /// <summary>
        /// 获取勇士赛当前页面信息
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsGetWarriorArenaPageData(ResGetFairArenaPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The ticket count is refreshed before the window opens, so the window can read
                // the current count from User.Me.
                User.Me.UpdateGoodData(resData.RemainTicket);
                MMLogger.Log("勇士石ddddddddddddd   " + resData.RemainTicket.Num);
                MMLogger.Log("进入勇士赛主页面：" + resData.FairArenaStatus);

                //以下为UI数据
                UIWarriorArenaData openPopupData = new UIWarriorArenaData();
                // The raw status integer is cast to WarriorStatus as it is, and this page data
                // goes straight to the window instead of through the blackboard.
                openPopupData.WarriorStatus = (WarriorStatus)resData.FairArenaStatus;
                openPopupData.JoinCost = resData.JoinFairArenaComsume;
                openPopupData.EnemyUserName = resData.EnemyName;
                openPopupData.WinTimes = resData.UserWinTimes;
                openPopupData.LoseTimes = resData.UserLoseTimes;
                // Each optional list is built only when the response carries it. A null field
                // leaves the matching UIWarriorArenaData member at its default.
                if (resData.SelectHeroList != null)
                {
                    openPopupData.OptionHeroList = new List<ArenaActorInfo>();
                    for (int i = 0; i < resData.SelectHeroList.Count; i++)
                    {
                        var newActor = new ArenaActorInfo();
                        var tempData = resData.SelectHeroList[i];
                        newActor.LoadActorData(tempData, User.Me.UserId);
                        openPopupData.OptionHeroList.Add(newActor);
                    }
                }

                if (resData.SuitIdList != null)
                {
                    openPopupData.SuitIdList = new List<int>();
                    for (int i = 0; i < resData.SuitIdList.Count; i++)
                    {
                        openPopupData.SuitIdList.Add(resData.SuitIdList[i]);
                    }
                }

                // The hero the player is currently editing, if present, becomes TempSelectedHero.
                if (resData.SelectHero!=null)
                {
                    var newActor = new ArenaActorInfo();
                    var tempData = resData.SelectHero;
                    newActor.LoadActorData(tempData, User.Me.UserId);
                    openPopupData.TempSelectedHero = newActor;
                }
                if (resData.UserHeroList != null)
                {
                    openPopupData.UserSelectedHeroList = new List<ArenaActorInfo>();
                    for (int i = 0; i < resData.UserHeroList.Count; i++)
                    {
                        var newActor = new ArenaActorInfo();
                        var tempData = resData.UserHeroList[i];
                        newActor.LoadActorData(tempData, User.Me.UserId);
                        openPopupData.UserSelectedHeroList.Add(newActor);
                    }
                }
               
                if (resData.EnemyTeamList != null)
                {
                    openPopupData.EnemyHeroList = new List<ArenaActorInfo>();
                    for (int i = 0; i < resData.EnemyTeamList.Count; i++)
                    {
                        var newActor = new ArenaActorInfo();
                        var tempData = resData.EnemyTeamList[i];
                        // Enemy heroes are loaded with the literal owner id "enemy" rather than a
                        // user id, which matches how the enemy-data handler loads them.
                        newActor.LoadActorData(tempData, "enemy");
                        openPopupData.EnemyHeroList.Add(newActor);
                    }
                }
                DQWindowManager.Instance.OpenWindow<UIWarriorArenaWindow>(openPopupData);
            }
        }

        /// <summary>
        /// 选择勇士改套装，所返回的英雄数据
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsGetWarriorArenaHeroSuitData(ResGetFairHeroSuitData resData)
        {
            // Loads the hero whose suit is being changed and copies SuitIdList into a new list
            // before storing both. Event 192 follows the status update.
            if (CheckSuccess(resData.ReqStatus))
            {
                var newActor = new ArenaActorInfo();
                var tempData = resData.SelectHero;
                newActor.LoadActorData(tempData, User.Me.UserId);

                List<int> SuitList = new List<int>();
                for (int i = 0; i < resData.SuitIdList.Count; i++)
                {
                    SuitList.Add(resData.SuitIdList[i]);
                }
                BlackBoard.WriteInfo("WarriorTempSelectHero", newActor);
                BlackBoard.WriteInfo("WarriorSuitList", SuitList);
                BlackBoard.WriteInt("WarriorStatus", resData.FairArenaStatus);
                MMMessageSystem.Instance.CastEvent(192, "Logic2UI");
            }
        }

        /// <summary>
        /// 保存勇士赛英雄数据
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsSaveWarriorArenaHeroData(ResSaveFairHeroData resData)
        {
            // Refreshes the offered hero list after a save and also loads the single newly added
            // hero from UserHeroListAdd, storing it under WarriorNewAddUserHero.
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("勇士赛保存英雄数据：" + resData.FairArenaStatus);
                List<ArenaActorInfo> MyHeroes = new List<ArenaActorInfo>();
                var resHeros = resData.SelectHeroList;
                for (int i = 0; i < resHeros.Count; i++)
                {
                    var newActor = new ArenaActorInfo();
                    var tempData = resHeros[i];
                    newActor.LoadActorData(tempData, User.Me.UserId);
                    MyHeroes.Add(newActor);
                }
                var TempNewAdd = new ArenaActorInfo();
                var TempNewAddData = resData.UserHeroListAdd;
                TempNewAdd.LoadActorData(TempNewAddData, User.Me.UserId);
                BlackBoard.WriteInt("WarriorStatus", resData.FairArenaStatus);
                BlackBoard.WriteInfo("WarriorOptionHeroes", MyHeroes);
                BlackBoard.WriteInfo("WarriorNewAddUserHero", TempNewAdd);
                // All three keys are written before event 193, so they are all set when that event
                // is cast.
                MMMessageSystem.Instance.CastEvent(193, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetWarriorArenaEmeryData(ResGetFairArenaEnemyData resData)
        {
            // Loads each enemy hero with owner "enemy" and the enemy's name. The name is also
            // stored under WarriorEnemyName, which the battle-win handler later reads for the
            // result popup.
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("勇士赛匹配对手数据：" + resData.FairArenaStatus);
                List<ArenaActorInfo> EnemyHeroes = new List<ArenaActorInfo>();
                var resEnemys = resData.EnemyTeamList;
                for (int i = 0; i < resEnemys.Count; i++)
                {
                    var newEnemy = new ArenaActorInfo();
                    var tempData = resEnemys[i];
                    newEnemy.LoadActorData(tempData, "enemy", resData.EnemyName);
                    EnemyHeroes.Add(newEnemy);
                }
                BlackBoard.WriteInt("WarriorStatus", resData.FairArenaStatus);
                BlackBoard.WriteInfo("WarriorEnemyData", EnemyHeroes);
                BlackBoard.WriteInfo("WarriorEnemyName", resData.EnemyName);
                MMMessageSystem.Instance.CastEvent(195, "Logic2UI");
            }
        }

        /// <summary>
        /// 更新当前勇士赛战斗面板
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsUpdateFairArenaTeam(ResUpdateModuleTeamPos resData)
        {
            // Stores the server's team layout under NewFightTeamData and casts event 95. No
            // warrior arena keys are touched here.
            if (CheckSuccess(resData.ReqStatus))
            {
                BlackBoard.WriteInfo("NewFightTeamData", resData.TeamData);
                MMMessageSystem.Instance.CastEvent(95, "Logic2UI");
            }
        }
        /// <summary>
        /// 开始勇士赛战斗
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsStartFairArenaBattle(ResStartFairArenaBattle resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The seed is taken from the local clock's current millisecond and written before
                // events 196 and 197 are cast.
                BlackBoard.WriteInt("WarriorArenaRandomSeed",System.DateTime.Now.Millisecond);
                MMMessageSystem.Instance.CastEvent(196, "Logic2UI");//关闭前摇界面
                MMMessageSystem.Instance.CastEvent(197, "Logic2UI");//显示战斗界面
            }
        }

        /// <summary>
        /// 勇士赛战斗胜利/结束
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsGetWarriorArenaBattleWinData(ResFairArenaBattleWin resData)
        {
            // Builds the result popup from hero arrays that must already be on the blackboard
            // under WarriorArenaMyHeroes and WarriorArenaOppoHeroes. From the response itself only
            // the status is checked.
            if (CheckSuccess(resData.ReqStatus))
            {
                WarriorArenaResultPopupData openPopupData = new WarriorArenaResultPopupData();
                //根据英雄数据对面板上的英雄顺序进行排序（因为勇士赛没有键对战的动画）

                var LeftHeroes = BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaMyHeroes");
                var RightHeroes = BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaOppoHeroes");
                List<ArenaActorInfo> LeftArray = new List<ArenaActorInfo>();
                List<ArenaActorInfo> RightArray = new List<ArenaActorInfo>();

                // The arrays are copied into lists so FindInternal can search them by position.
                for (int i = 0; i < LeftHeroes.Length; i++)
                {                    
                    LeftArray.Add(LeftHeroes[i]);
                }
                for (int i = 0; i < RightHeroes.Length; i++)
                {
                    RightArray.Add(RightHeroes[i]);
                }
                //左右两边的数组按由上往下的顺序开始排序
                for (int i = 0; i < openPopupData.LeftHeroIDArray.Length; i++)
                {
                    // Slot i takes the hero whose PositionId is i+1. For example, with a
                    // three-slot array and heroes at positions 1 and 3, the result is [id of
                    // first, 0, id of third].
                    var me = LeftArray.FindInternal(t => {
                        return t.ArenaOptionData.PositionId == ( i+1);
                    });
                    if (me== null)
                    {
                        // 1.没有这个位置，填  0
                        openPopupData.LeftHeroIDArray[i] = 0;
                    }
                    else
                    {
                        // 2.说明前端快照里面有这个位置的数据，排序并填  HeroId
                        openPopupData.LeftHeroIDArray[i] = me.HeroTemplate.HeroId;
                    }
                }

                // The right side uses the same position rule. An empty position stays 0, so the
                // popup can tell gaps apart from heroes.
                for (int i = 0; i < openPopupData.RightHeroIDArray.Length; i++)
                {
                    var me = RightArray.FindInternal(t => {
                        return t.ArenaOptionData.PositionId == (i + 1);
                    });
                    if (me == null)
                    {
                        // 1.没有这个位置，填  0
                        openPopupData.RightHeroIDArray[i] = 0;
                    }
                    else
                    {
                        // 2.说明前端快照里面有这个位置的数据，排序并填  HeroId
                        openPopupData.RightHeroIDArray[i] = me.HeroTemplate.HeroId;
                    }
                }


                //左右两侧重新排序完成
                openPopupData.MyName = User.Me.UserName;
                openPopupData.EnemyName= BlackBoard.GetInfo<string>("WarriorEnemyName");
                // isWin is always set to true in this handler.
                openPopupData.isWin = true;
                DQWindowManager.Instance.OpenWindow<UIWarriorArenaResultPopup>(openPopupData);
            }
        }

        /// <summary>
        /// 勇士赛击败最高记录
        /// </summary>
        /// <param name="resData"></param>
        static void EMsgToCsfromGsGetWarriorArenaRank(ResFairArenaRank resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                RankingListPopupData rankPopupData = new RankingListPopupData();
                rankPopupData.RankType = RankingListType.勇士赛;
                // Each record's HeadIconId is parsed as JSON into PersonalDisplayData instead of
                // being used as a plain icon number.
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    CommonRankLineData rankLineData = new CommonRankLineData();
                    rankLineData.userPD= MMJsonHelper.Deserialize<PersonalDisplayData>(resData.RankRecordList[i].FighterData.HeadIconId);
                    rankLineData.Power = resData.RankRecordList[i].FighterData.FightPower;
                    rankLineData.Name = resData.RankRecordList[i].FighterData.Name;
                    rankLineData.GuildName = resData.RankRecordList[i].FighterData.GuildName;
                    rankLineData.Level = resData.RankRecordList[i].FighterData.Level;
                    rankLineData.Score = resData.RankRecordList[i].FighterData.Score;
                    rankLineData.Rank = resData.RankRecordList[i].Rank;
                    rankLineData.UserID = resData.RankRecordList[i].FighterData.UserId;
                    rankLineData.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_136");
                    rankPopupData.RankDataList.Add(rankLineData);
                }
                //查询我排第几的信息
                CommonRankLineData MyLine = new CommonRankLineData();
                // A null MyRank means the player is not on the board. The line is then filled from
                // User.Me with Rank -1, Score 0 and an empty guild name.
                if (resData.MyRank == null)//自已不在排行表上
                {
                    MyLine.userPD = User.Me.MyPDData;
                    MyLine.Power = User.Me.UserPower;
                    MyLine.Name = User.Me.UserName;
                    MyLine.GuildName = "";
                    MyLine.Level = User.Me.Level;
                    MyLine.Score = 0;
                    MyLine.Rank = -1;
                    MyLine.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_136");
                    rankPopupData.MyRankLine = MyLine;
                }
                else
                {
                    // When ranked, the player's line is built from the server record in the same
                    // way as the list entries.
                    MyLine.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                    MyLine.Power = resData.MyRank.FighterData.FightPower;
                    MyLine.Name = resData.MyRank.FighterData.Name;
                    MyLine.GuildName = resData.MyRank.FighterData.GuildName;
                    MyLine.Level = resData.MyRank.FighterData.Level;
                    MyLine.Score = resData.MyRank.FighterData.Score;
                    MyLine.Rank = resData.MyRank.Rank;
                    MyLine.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_136");
                    rankPopupData.MyRankLine = MyLine;
                }
                // The popup opens only on success, with the full list and the player's own line
                // attached.
                DQWindowManager.Instance.OpenWindow<UIRankingListPopup>(rankPopupData);
            }

        }

        #endregion
    }
}
