/*
 * Handles game-server replies for the warrior arena, idle (hang-up) rewards, box openings, marquee
 * broadcasts and privilege badge upgrades. Each handler turns a decoded response into updates on
 * User.Me, values on the static BlackBoard, popups and Logic2UI events. Most handlers first pass
 * the request status to CheckSuccess and do nothing more when it is rejected. The idle flow shares
 * state through BlackBoard. The show handler stores pending exp, exp-item count, gold and timer
 * values. The base-reward handler zeroes the exp, item and gold values after granting, and
 * requests the extra idle reward unless a tutorial guide is running. The extra-reward show handler
 * resets the timer value, and its confirm button sends the claim request.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using MMLib;
using Gamelogic;
using System;
using UnityEngine;
using System.Linq;
namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        /// <summary>
        /// 获取战士争霸（竞技场）联赛战斗回报
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetWarriorArenaBattleLoseData(ResFairArenaBattleLose resData)
        {
            // The popup is built only on a successful status. Both teams come from BlackBoard
            // rather than from resData, which supplies only the status here.
            if (CheckSuccess(resData.ReqStatus))
            {
                WarriorArenaResultPopupData popupData = new WarriorArenaResultPopupData();
                // Precondition: both WarriorArenaMyHeroes and WarriorArenaOppoHeroes must hold
                // arrays, because their Length is read directly in the copy loops.
                ArenaActorInfo[] myHeroes = BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaMyHeroes");
                List<ArenaActorInfo> myHeoreList = new List<ArenaActorInfo>();
                List<ArenaActorInfo> otherHeoreList = new List<ArenaActorInfo>();
                ArenaActorInfo[] otherHeroes = BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaOppoHeroes");
                // The arrays are copied into lists, which are then searched once per slot with
                // FindInternal.
                for (int i = 0; i < myHeroes.Length; i++)
                {
                    myHeoreList.Add(myHeroes[i]);
                }
                for (int i = 0; i < otherHeroes.Length; i++)
                {
                    otherHeoreList.Add(otherHeroes[i]);
                }
                // Slot i holds the hero whose PositionId is i + 1, so slots are 1-based positions
                // mapped to 0-based array indexes; an empty position writes 0. The loop runs as
                // many times as there are slots, so every position is looked up.
                for (int i = 0; i < popupData.LeftHeroIDArray.Length; i++)
                {
                    // Worked example: heroes at positions 1 and 3 with a five-slot array give
                    // LeftHeroIDArray = [id1, 0, id3, 0, 0].
                    var target = myHeoreList.FindInternal(t => t.ArenaOptionData.PositionId == i + 1);
                    if (target == null)
                    {
                        popupData.LeftHeroIDArray[i] = 0;
                    }
                    else
                    {
                        popupData.LeftHeroIDArray[i] = target.HeroTemplate.HeroId;
                    }
                }
                // The opponent team is mapped the same way into RightHeroIDArray.
                for (int i = 0; i < popupData.RightHeroIDArray.Length; i++)
                {
                    var target = otherHeoreList.FindInternal(t => t.ArenaOptionData.PositionId == i + 1);
                    if (target == null)
                    {
                        popupData.RightHeroIDArray[i] = 0;
                    }
                    else
                    {
                        popupData.RightHeroIDArray[i] = target.HeroTemplate.HeroId;
                    }
                }
                popupData.MyName = User.Me.UserName;
                popupData.EnemyName = BlackBoard.GetInfo<string>("WarriorEnemyName");
                // This handler always reports a loss, so the result popup opens with isWin false.
                popupData.isWin = false;
                DQWindowManager.Instance.OpenWindow<UIWarriorArenaResultPopup>(popupData);
            }
        }

        /// <summary>
        /// 获取战士争霸（竞技场）联赛战斗结束回报
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetWarriorArenaReward(ResFairArenaRewards resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Each server reward is converted with a count argument of 1 into the list stored
                // under WarriorEndReward. The raw GetRewards is applied to the user separately.
                RepeatedField<CommonRewardData> allRewards = resData.GetRewards.RewardData;
                List<CommonReward> rewardList = new List<CommonReward>();
                for (int i = 0; i < allRewards.Count; i++)
                {
                    rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allRewards[i], 1));
                }
                // The inventory, reward list, join cost and arena status are all written before
                // GetWarriorArenaReward is cast, so listeners reading these keys see the new
                // values.
                User.Me.UpdateGetRewardList(resData.GetRewards);
                BlackBoard.WriteInfo("WarriorEndReward", rewardList);
                BlackBoard.WriteInt("WarriorJoinCost", resData.JoinFairArenaComsume);
                BlackBoard.WriteInt("WarriorStatus", resData.FairArenaStatus);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetWarriorArenaReward, EMsgTransType.Logic2UI.ToString());
            }
        }

        /// <summary>
        /// 获取战士争霸（竞技场）联赛快速战斗回报(扫荡)
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetWarriorArenaFastBattleReward(ResFairArenaFastConsume resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The sweep reward is handled like the end reward, and it also applies
                // RemainTicket through UpdateGoodData.
                RepeatedField<CommonRewardData> allRewards = resData.GetRewards.RewardData;
                List<CommonReward> rewardList = new List<CommonReward>();
                for (int i = 0; i < allRewards.Count; i++)
                {
                    rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allRewards[i], 1));
                }
                User.Me.UpdateGetRewardList(resData.GetRewards);
                User.Me.UpdateGoodData(resData.RemainTicket);
                BlackBoard.WriteInfo("WarriorFastBattleReward", rewardList);
                // The reply's RewardsFloor is stored under the WarriorWinTimes key.
                BlackBoard.WriteInt("WarriorWinTimes", resData.RewardsFloor);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetWarriorArenaFastBattleData, EMsgTransType.Logic2UI.ToString());
            }
        }

        /// <summary>
        /// s2c获取挂机简易模式
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetHangUpBaseShow(ResGetHangUpShow resData)
        {

            // There is no status check here: the values are written on every call, and Exp is cast
            // to int for WriteInt.
            BlackBoard.WriteInt("IdleExp", (int)resData.Exp);
            BlackBoard.WriteInt("IdleRewardTimeCount", resData.TimeInterval);
            // A Type 4 entry whose TypeDetailID is 1 sets IdleExpItemNum. Any entry with nonzero
            // Gold overwrites IdleGold, so when several entries carry gold the last one wins. Keys
            // that no entry matches keep their previous values.
            for (int i = 0; i < resData.Rewards.Count; i++)
            {
                var data = resData.Rewards[i];
                if (data.Type == 4 && data.Good.TypeDetailID == 1)
                {
                    BlackBoard.WriteInt("IdleExpItemNum", data.Good.Num);
                }
                if (data.Gold != 0)
                {
                    BlackBoard.WriteInt("IdleGold", (int)data.Gold);
                }
            }
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetHangUpBaseReward, EMsgTransType.Logic2UI.ToString());
        }

        /// <summary>
        /// c2s即可领取挂机基础奖励,s2c返回挂机基础奖励
        /// </summary>
        /// <param name="resData"></param>
        internal static void EMsgToCsfromGsGetHangUpBaseRewards(ResGetHangUpBaseRewards resData)
        {

            if (CheckSuccess(resData.ReqStatus))
            {
                // The level is captured before UpdateUserExpData, so the range of levels gained
                // can be passed to GetNewestUnlockModuleInfo below.
                int beforeOpenStar = User.Me.Level;
                User.Me.UpdateUserExpData(resData.ExpData);
                User.Me.UpdateGetRewardList(resData.Rewards.GetRewards);
                //获得货币
                UIFlyingObjGroup<UIFlyingCoin> coinGroup = new UIFlyingObjGroup<UIFlyingCoin>();
                Vector3 cash2 = BlackBoard.GetVector3("OfflineRewardStartPoint");
                Vector3 cash3 = BlackBoard.GetVector3("CoinEndPoint");
                // Ten flying coins animate from OfflineRewardStartPoint to CoinEndPoint on the
                // dynamic panel. The callback given to Initialize casts GetTopBarInfo.
                coinGroup.Initialize(10, "Assets/Contents/Prefab/UI/UIFlyingCoin.prefab", cash2, cash3,
                    DQWindowManager.Instance.DynamicPanel, () =>
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetTopBarInfo, EMsgTransType.Logic2UI.ToString());
                    });
                coinGroup.PlayAnimationGroup();

                //弹出功能部分

                if (resData.ExpData.GetDiamond > 0 && User.Me.CurStageId > 2)
                {
                    int endOpenStar = User.Me.Level;

                    UserLevelUpPopupData popData = new UserLevelUpPopupData();
                    var newUnlockModuleInfo = HUSingleton<CommonConfig>.Instance.GetNewestUnlockModuleInfo(beforeOpenStar, endOpenStar);
                    // When no module unlocks between the old and new level, the popup text is
                    // empty.
                    if (newUnlockModuleInfo == null)
                    {
                        popData.Text = "";
                    }
                    else
                    {
                        popData.Text = LocalizationHelper.FormatString("Local_CS_JG_180", newUnlockModuleInfo.LocalName);
                    }
                    popData.UserLevel = endOpenStar;
                    popData.DiamondCount = resData.ExpData.GetDiamond;
                    DQWindowManager.Instance.OpenWindow<UserLevelUpPopupUI>(popData);
                }
                // The binding check runs at most once: for a guest account at level 35 or higher,
                // the DisableBinding_LevelUp flag is then set and saved, so later calls skip this
                // branch.
                if (!User.Me.LocalConfig.DisableBinding_LevelUp && User.Me.Level >= 35 && HUSingleton<MMSDKManager>.Instance.IsGuest())
                {
                    CheckAccountBinding();
                    User.Me.LocalConfig.DisableBinding_LevelUp = true;
                    User.Me.SaveConfig();
                }
                // The pending idle values written by the show handler are cleared before
                // GetHangUpBaseReward is cast, so listeners see zeros.
                BlackBoard.WriteInt("IdleExp", 0);
                BlackBoard.WriteInt("IdleExpItemNum", 0);
                BlackBoard.WriteInt("IdleGold", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetHangUpBaseReward, EMsgTransType.Logic2UI.ToString());
                // The extra idle reward is requested right away only when no tutorial guide is in
                // progress.
                if (!HUSingleton<TutoManager>.Instance.IsGuidering())
                {
                    //立即领取挂机额外奖励
                    CS2GSHandler.ReqOtherIdleReward();
                }
                HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.获取挂机奖励);
            }
        }

        /// <summary>
        /// 获取挂机额外奖励领取(开门，从barrage中还原而成，用于即刻领取、获取barrage推送)
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetHangUpDropShow(ResGetHangUpShow resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                // An empty reward list shows a short message and returns early. In that case
                // IdleRewardTimeCount is not reset and no event is cast.
                if (resData.Rewards.Count == 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_288"));
                    return;
                }
                // Only types 4, 5, 3 and 10 become popup entries, and a type 4 entry with
                // TypeDetailID 1 is left out. Example: [type 4 id 1, type 4 id 7, type 2] yields a
                // single entry, the id-7 item.
                for (int i = 0; i < resData.Rewards.Count; i++)
                {
                    Gamelogic.CommonRewardData tmpData = resData.Rewards[i];
                    if (tmpData.Type == 4)
                    {
                        if (tmpData.Good.TypeDetailID != 1)
                        {
                            ItemInfo item = HUSingleton<GoodDataManager>.Instance.GetItemInfo(tmpData.Good.TypeDetailID);
                            rewardList.Add(new CommonReward(item, tmpData.Good.Num));
                        }
                    }
                    else if (tmpData.Type == 5)
                    {
                        HeroFragInfo item = HUSingleton<GoodDataManager>.Instance.GetFragInfo(tmpData.Good.TypeDetailID);
                        rewardList.Add(new CommonReward(item, tmpData.Good.Num));
                    }
                    else if (tmpData.Type == 3)
                    {
                        // Type 3 builds a new equipment instance from the id and is added without
                        // a count.
                        EquipInfo item = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(tmpData.Good.TypeDetailID);
                        rewardList.Add(new CommonReward(item));
                    }
                    else if (tmpData.Type == 10)
                    {
                        rewardList.Add(CommonRewardHelper.GsReward2CommonReward(tmpData));
                    }
                }
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                popupData.Title = LocalizationHelper.FormatString("Local_CS_JG_177");
                // Nothing is granted here; confirming the popup sends ReqGetOtherIdleReward.
                popupData.OnConfirm = () =>
                  {
                      CS2GSHandler.ReqGetOtherIdleReward();
                  };
                popupData.RewardList = rewardList;
                popupData.CheckButtonText = LocalizationHelper.FormatString("Local_CS_JG_135");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                // The idle timer value is zeroed after the popup opens and before the refresh
                // event.
                BlackBoard.WriteInt("IdleRewardTimeCount", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetHangUpBaseReward, EMsgTransType.Logic2UI.ToString());
            }
        }

        /// <summary>
        /// 获取挂机额外奖励领取(关门)
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetHangUpDropRewards(ResGetHangUpDropRewards resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetRewardList(resData.GetRewards);
                MMLogger.Log("我的装备数量" + User.Me.MyEquips.Count);
                MMLogger.Log("我的装备容量" + User.Me.EquipBagCap);
                // The warning threshold is 70 percent of equip bag capacity, checked after the
                // rewards are applied. With capacity 100, 70 or more equips shows the two-button
                // warning; otherwise only a short message appears.
                if (User.Me.MyEquips.Count >= User.Me.EquipBagCap * 0.7f)
                {
                    //提示背包空间已不足
                    MessageBoxPopupData popupData = new MessageBoxPopupData();
                    popupData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_98");
                    popupData.Title = LocalizationHelper.FormatString("Local_CS_Hypnus_99");
                    popupData.CheckButtonText = LocalizationHelper.FormatString("Local_CS_Hypnus_100");
                    popupData.GiveUpButtonText = LocalizationHelper.FormatString("Local_CS_Hypnus_101");
                    popupData.MessageType = MessageBoxType.白框双选适配高度;
                    // Confirming opens the altar window with no star filter, every hero, and only
                    // the equips that have no hero owner.
                    popupData.OnConfirm = () =>
                    {
                        var windowData = new AltarWindowData();
                        windowData.CurrentStarFilterID = 0;
                        windowData.HeroDatas = User.Me.GetHeroes();
                        windowData.isInHeroPage = false;
                        windowData.EquipDatas = User.Me.GetEquips().FindAllInternal(lll => lll.HeroOwner == null);
                        DQWindowManager.Instance.OpenWindow<UIAltarWindow>(windowData);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_178"));
                }
            }
        }

        /// <summary>
        /// 开箱结果推送 
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetBoxOpenData(ResEquipBoxConvert resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Goods and equips are applied before OpenEquipBoxResult is cast and before the
                // tip window closes.
                User.Me.UpdateGoodData(resData.GoodData);
                User.Me.GainEquips(resData.EquipList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.OpenEquipBoxResult, EMsgTransType.Logic2UI.ToString());
                //隐藏面板
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
                //弹出获得装备奖励面板
                List<CommonReward> rewardList = new List<CommonReward>();
                // Each returned equip becomes its own entry with count 1 and its localized
                // template name. It is built from EquipBaseID as a new instance.
                for (int i = 0; i < resData.EquipList.Count; i++)
                {
                    Gamelogic.EquipUserData tmpData = resData.EquipList[i];
                    EquipInfo tmpEquip = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(tmpData.EquipBaseID);
                    CommonReward temp = new CommonReward(tmpEquip);
                    temp.Count = 1;
                    temp.RewardDes = LocalizationHelper.FormatString(tmpEquip.EquipTemplate.NameTag);
                    rewardList.Add(temp);
                }
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                popupData.Title = LocalizationHelper.FormatString("Local_CS_ZYY_160");
                popupData.RewardList = rewardList;
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.打开装备箱子);
            }
        }

        /// <summary>
        /// 挂机箱子开箱回包 
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetHangUpBoxOpenData(ResStageSpBoxConvert resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.GoodData);
                User.Me.UpdateGetRewardList(resData.GetRewards);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.OpenHangUpBoxResult, EMsgTransType.Logic2UI.ToString());
                //隐藏面板
                DQWindowManager.Instance.CloseWindow<UIHangUpBoxPopup>();
                //弹出获得挂机箱子奖励面板
                List<CommonReward> rewardList = new List<CommonReward>();
                // These rewards use the one-argument GsReward2CommonReward overload, with no count
                // argument.
                for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
                {
                    rewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i]));
                }
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                popupData.Title = LocalizationHelper.FormatString("Local_CS_ZYY_160");
                popupData.RewardList = rewardList;
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.打开装备箱子);
            }
        }

        /// <summary>
        /// 广播跑马灯 
        /// </summary>
        /// <param name="resData"></param>
        internal static void EMsgToCsfromGsNotifyLantern(ResNotifyLantern resData)
        {
            // The marquee queue lives under HorseRaceLampInfoList and is created and stored on
            // first use, so later broadcasts append to the same list.
            List<HorseRaceLampInfo> barrageList = BlackBoard.GetInfo<List<HorseRaceLampInfo>>("HorseRaceLampInfoList");
            if (barrageList == null)
            {
                barrageList = new List<HorseRaceLampInfo>();
                BlackBoard.WriteInfo("HorseRaceLampInfoList", barrageList);
            }
            HorseRaceLampInfo barrage1 = new HorseRaceLampInfo(HUSingleton<CommonConfig>.Instance.GetHorseRaceLampTemplateInfo(resData.LanternType));
            barrage1.UserName = resData.UserName;
            barrage1.UserGuildName = resData.GuildName;
            barrage1.ExtraData = resData.ExShow;

            barrageList.Add(barrage1);
            // The whole queue is re-sorted after every add, using HorseRaceLampInfo's own
            // ordering.
            barrageList.Sort();
            if (!DQWindowManager.Instance.CheckIsOpen<UIHorseRaceLampPopup>() && !DQWindowManager.Instance.CheckIsOpen<UIServerScrollMsgPopup>())//滚动字幕开出来的时候不开
            {
                // When the lamp popup is already open, the new item is only queued.
                DQWindowManager.Instance.OpenWindow<UIHorseRaceLampPopup>(null);
            }
        }

        /// <summary>
        /// 特权徽章升级广播 
        /// </summary>
        /// <param name="resData"></param>
        internal static void EMsgToCsfromGsNotifyVipChangeSign(ChangeVipCard resData)
        {
            // The popup opens only when UpdatePrivilegeBadgeData returns true.
            if (User.Me.UpdatePrivilegeBadgeData(resData.VipCard))
            {
                //播放升阶特效
                UIPrivilegeBadgeGetNewPopupData popupData = new UIPrivilegeBadgeGetNewPopupData();
                PrivilegeBadgeInfo info = HUSingleton<PrivilegeCenter>.Instance.GetPbInfo(resData.VipCard.CardType);
                // CardLevel is treated as 1-based: level 1 reads ItemGroup[0].
                popupData.pbItemInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(info.ItemGroup[resData.VipCard.CardLevel - 1]);
                DQWindowManager.Instance.OpenWindow<UIPrivilegeBadgeGetNewPopup>(popupData);
            }
        }

        internal static void CheckAccountBinding()
        {
        }

        /// <summary>
        /// Static string-keyed store shared by these handlers. Arena teams and the enemy name are
        /// read from it, and reward lists, arena status, idle values and the marquee queue are
        /// written to it.
        /// </summary>
        public static MMBlackBoard BlackBoard = new MMBlackBoard();
    }
}
