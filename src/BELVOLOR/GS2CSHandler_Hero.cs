/*
 * Decodes hero-related game-server replies, applies them to the local user state and then notifies
 * UI, tutorial and battle listeners. HandleMessage switches on the message id, parses the bytes
 * with the matching protobuf parser and passes the result to one handler. Each handler does
 * nothing unless GS2CSHandler.CheckSuccess accepts the reply status. Handlers change User.Me
 * (heroes, gold, items, equipment), and several pass data to windows through
 * GS2CSHandler.BlackBoard under string keys, written before the event is cast so listeners can
 * read them. Events go through the MMMessageSystem singleton with a channel name such as
 * "Logic2UI", "Tutorial" or "UI2Battle".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using MMLib;
using Gamelogic;


namespace BELVOLOR
{
    /// <summary>
    /// Holds only static members, so no instance state is shared; everything persistent lives in
    /// User.Me, the window manager and the BlackBoard.
    /// </summary>
    internal class GS2CSHandler_Hero
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum GS2CSCmd
        {
            /// <summary>
            /// Each value is cast from Gamelogic.MsgId, so the switch in HandleMessage can compare
            /// the raw int received from the network against these constants.
            /// </summary>
            gs2cs_cmd_herolevelup = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroLevelUp,
            gs2cs_cmd_herorankup = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroRankUp,
            gs2cs_cmd_herostarup = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroStarUp,
            gs2cs_cmd_herolock = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroLock,
            gs2cs_cmd_heroechange = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroExchangeMake,
            gs2cs_cmd_heroposchange = (int)Gamelogic.MsgId.EMsgToCsfromGsUpdateHeroTeamPos,
            gs2cs_cmd_heroreborn = -1,
            gs2cs_cmd_heroreset = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroReset,
            gs2cs_cmd_hero_tagsuit = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroTargetSuit,
            gs2cs_cmd_herotraitget = (int)Gamelogic.MsgId.EMsgToCsfromGsHeroTraitGet,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum UIEvents
        {
            /// <summary>
            /// Values are cast to int again when passed to CastEvent, so each must equal the id a
            /// listener registered on the "Logic2UI" channel.
            /// </summary>
            RefreshHeroListAfterRankUp = (int)CS_Logic2UI.MsgId.HERO_RANK_UP,
            HeroStarUp = (int)CS_Logic2UI.MsgId.HERO_STAR_UP_SUCCESS,
            HERO_LOCK_CHANGE = (int)CS_Logic2UI.MsgId.HERO_CHANGE_LOCK_STATE,
            UPDATE_HERO_INFO = (int)CS_Logic2UI.MsgId.HERO_REBIRTH_SUCCESS,
            GetNewTrait = (int)CS_Logic2UI.MsgId.RELOAD_HERO_TRAITS,
            GetNewTraitWithNotHero = (int)CS_Logic2UI.MsgId.TIP_SPE_GET,
            UpLoadEngravingHeroInfo = (int)CS_Logic2UI.MsgId.HERO_ENGRAVING_LEVEL_UP,
            SetHeroTargetSuitSuccess = (int)CS_Logic2UI.MsgId.HERO_CHANGE_TARGET_SUIT,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum GuideEvent
        {
            IdleStateHandleHeroLevelUp = (int)CS_Tutorial.MsgId.CONTINUE_CHECK,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum BattleEvents
        {
            ShowingHero = (int)CS_UI2Battle.MsgId.CHANGE_TEAM_POS,
        }

        /// <summary>
        /// Dispatches one decoded server reply; msgData must be the serialized protobuf for the
        /// type parsed in the matching case, and parsing happens before any handler runs.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case ((int)GS2CSCmd.gs2cs_cmd_herolevelup):
                    EMsgToCsfromGsHeroLevelUp(ResHeroLevelUp.Parser.ParseFrom(msgData));
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_herorankup):
                    EMsgToCsfromGsHeroRankUp(ResHeroRankUp.Parser.ParseFrom(msgData));
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_herostarup):
                    EMsgToCsfromGsHeroStarUp(ResHeroStarUp.Parser.ParseFrom(msgData));
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_herolock):
                    EMsgToCsfromGsHeroLock(ResHeroLock.Parser.ParseFrom(msgData));
                    break;
                // These recognised ids are consumed here with no client-side change.
                case ((int)GS2CSCmd.gs2cs_cmd_heroechange):
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_heroposchange):
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_heroreborn):
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_heroreset):
                    EMsgToCsfromGsHeroRebirth(ResHeroReset.Parser.ParseFrom(msgData));
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_hero_tagsuit):
                    EMsgToCsfromGsHeroTargetSuit(ResHeroTargetSuit.Parser.ParseFrom(msgData));
                    break;
                case ((int)GS2CSCmd.gs2cs_cmd_herotraitget):
                    EMsgToCsfromGsHeroGetSpe(ResHeroTraitGet.Parser.ParseFrom(msgData));
                    break;

                // Matched by its literal id rather than through the GS2CSCmd enum.
                case 111136:
                    EMsgToCsfromGsHeroEngravingLevelUp(ResHeroMarkingLevelUp.Parser.ParseFrom(msgData));
                    break;

                // Ids not handled by this class fall through and are ignored.
                default:
                    break;
            }
        }

        #region 升级英雄

        /// <summary>
        /// Applies a hero level-up and shows the attribute differences it produced.
        /// </summary>
        internal static void EMsgToCsfromGsHeroLevelUp(ResHeroLevelUp resHeroLevelUp)
        {
            if (GS2CSHandler.CheckSuccess(resHeroLevelUp.ReqStatus))
            {
                HeroInfo heroInfo = User.Me.GetHeroById(resHeroLevelUp.UserHeroID);
                // This snapshot must be taken before HandleHeroLevelUp runs; the second read of
                // the same heroInfo after the update gives ShowAttriChange the before/after pair
                // to compare.
                Dictionary<int, int> attribute = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);

                MMLogger.Log("升级以后下发的 共鸣等级是  " + resHeroLevelUp.ResonanceLevel);
                User.Me.HandleHeroLevelUp(resHeroLevelUp);
                Dictionary<int, int> currentAttribute = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);

                GS2CSHandler.ShowAttriChange(attribute, currentAttribute);
                // Lets the tutorial flow re-check its state once the level-up has been applied.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)GuideEvent.IdleStateHandleHeroLevelUp, "Tutorial");
            }
        }


        #endregion


        #region 升级英雄阶段

        /// <summary>
        /// Applies a rank-up, closes the rank-up window and asks hero lists to refresh.
        /// </summary>
        internal static void EMsgToCsfromGsHeroRankUp(ResHeroRankUp resHeroRankUp)
        {
            if (GS2CSHandler.CheckSuccess(resHeroRankUp.ReqStatus))
            {
                MMLogger.Log("升阶：" + resHeroRankUp.ResonanceRank);
                User.Me.HandleHeroRankUp(resHeroRankUp);
                DQWindowManager.Instance.CloseWindow<UIHeroRankUpWindow>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.RefreshHeroListAfterRankUp, "Logic2UI");
            }
        }

        #endregion


        #region 英雄升星变身

        /// <summary>
        /// Applies a star-up: updates currency and items, builds the rewards popup data, replaces
        /// the hero with the server's new version and removes the consumed heroes.
        /// </summary>
        internal static void EMsgToCsfromGsHeroStarUp(ResHeroStarUp resHeroStarUp)
        {
            if (GS2CSHandler.CheckSuccess(resHeroStarUp.ReqStatus))
            {
                User.Me.UpdateGold(resHeroStarUp.Gold, false);
                User.Me.UpdateGoodDatas(resHeroStarUp.ItemList);
                MessageBoxPopupData tempData = new MessageBoxPopupData();
                tempData.MessageType = MessageBoxType.滚动物品获取弹窗;
                // Gold is always the first reward entry, added even when OutputGold is zero.
                tempData.RewardList.Add(new CommonReward(RewardType.金币, resHeroStarUp.OutputGold));
                for (int i = 0; i < resHeroStarUp.OutputItemList.Count; i++)
                {
                    ItemInfo itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(resHeroStarUp.OutputItemList[i].TypeDetailID);
                    int count = resHeroStarUp.OutputItemList[i].Num;
                    tempData.RewardList.Add(new CommonReward(itemInfo, count));
                }
                // Equipment the server lists is detached from its owner and shown as a reward; ids
                // with no local equipment are skipped.
                for (int i = 0; i < resHeroStarUp.UserEquipIDList.Count; i++)
                {
                    EquipInfo equip = User.Me.GetEquipById(resHeroStarUp.UserEquipIDList[i]);
                    if (equip != null)
                    {
                        equip.SetOwner(null);
                        tempData.RewardList.Add(new CommonReward(equip));
                    }
                }
                tempData.Title = LocalizationHelper.FormatString("Local_CS_JG_70");
                // The hero is fetched before removal so bHero keeps the pre-star-up state for the
                // result screen; the replacement is then built from TargetHeroInfo, which carries
                // the same UserHeroID.
                int preHeroId = resHeroStarUp.TargetHeroInfo.UserHeroID;
                HeroInfo bHero = User.Me.GetHeroById(preHeroId);
                User.Me.RemoveHero(bHero);
                // Heroes melted as star-up material are removed by id.
                foreach (int id in resHeroStarUp.MeltHeroIDList)
                {
                    User.Me.RemoveHero(id);
                }
                HeroInfo info = User.Me.AddNewHero(resHeroStarUp.TargetHeroInfo);
                // All three BlackBoard keys are written before the events below, so the star-up UI
                // can read the rewards and the before/after heroes when it handles HeroStarUp.
                GS2CSHandler.BlackBoard.WriteInfo("HeroStarUpSuccessTempRewardData", tempData);
                GS2CSHandler.BlackBoard.WriteInfo("beforeStarUpHeroInfo", bHero);
                GS2CSHandler.BlackBoard.WriteInfo("afterStarUpHeroInfo", info);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.HeroStarUp, "Logic2UI");
                // The battle side is notified too, with the team-position event.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)BattleEvents.ShowingHero, "UI2Battle");
            }
        }

        #endregion

        /// <summary>
        /// Sets the lock flag on a hero: Status 1 locks it, any other value unlocks it; the UI
        /// event fires only when the hero exists locally.
        /// </summary>
        internal static void EMsgToCsfromGsHeroLock(ResHeroLock resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                HeroInfo heroInfo = User.Me.GetHeroById(resData.HeroID);
                if (heroInfo != null)
                {
                    heroInfo.LockHero(resData.Status == 1 ? true : false);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.HERO_LOCK_CHANGE, "Logic2UI");
                }

            }
        }

        #region 英雄重生服务器回包

        /// <summary>
        /// Handles both phases of a hero rebirth: Type 1 previews the rewards in a confirmation
        /// popup, Type 2 applies the result; for any other Type the reward list is built but
        /// nothing is shown.
        /// </summary>
        private static void EMsgToCsfromGsHeroRebirth(ResHeroReset resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {

                List<CommonReward> rewardList = new List<CommonReward>();
               
                for (int i = 0; i < resData.OutputItemList.Count; i++)
                {
                    GoodData temp = resData.OutputItemList[i];
                    // Only entries whose Type is the 道具 reward type become rewards; other output
                    // types are not listed.
                    if (temp.Type == (int)RewardType.道具)
                    {
                        ItemInfo itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(temp.TypeDetailID);
                        rewardList.Add(new CommonReward(itemInfo, temp.Num));
                    }
                }
                // Gold is added only when positive, so with no items and OutputGold 0 the list
                // stays empty.
                if (resData.OutputGold > 0)
                {
                    rewardList.Add(new CommonReward(RewardType.金币, resData.OutputGold));
                }
                if (resData.Type == 1)
                {
                    // 请求重生  预览重生奖励
                    UIHeroRebirthPopupData popupData = new UIHeroRebirthPopupData();
                    // The previewed hero is read from the BlackBoard key "HeroRebirthInfo", which
                    // must hold that hero before this reply arrives.
                    popupData.hero = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("HeroRebirthInfo");
                    popupData.rebirthCost = resData.ResetConsumeAmount;
                    popupData.rebirthCostItemId = resData.ResetConsumeItem;
                    popupData.rewardList = rewardList;
                    DQWindowManager.Instance.OpenWindow<UIHeroRebirthPopup>(popupData);
                }
                else if (resData.Type == 2)
                {
                    //转生以后返回转生奖励奖励

                    User.Me.UpdateGold(resData.Gold, false);

                    // ItemList is checked for null before updating goods; OutputItemList above is
                    // not.
                    if (resData.ItemList != null)
                    {
                        User.Me.UpdateGoodDatas(resData.ItemList);
                    }
                    // Equipment returned by the rebirth is detached from its owner but, unlike
                    // star-up, not added to the reward list.
                    for (int i = 0; i < resData.UserEquipIDList.Count; i++)
                    {
                        EquipInfo equip = User.Me.GetEquipById(resData.UserEquipIDList[i]);
                        if (equip != null)
                        {
                            equip.SetOwner(null);

                        }

                    }
                    int rebornHeroId = resData.NewHero.UserHeroID;
                    HeroInfo bHero = User.Me.GetHeroById(rebornHeroId);

                    MMLogger.Log("重生以后英雄的装备信息   " + resData.NewHero.WearUserEquipIDList.Count);
                    // All equipment is taken off before RebornHero applies NewHero, so the hero
                    // ends up carrying only what the server data describes.
                    bHero.TakeOffAllEquip();

                    bHero.RebornHero(resData.NewHero);


                    // The resonance flag is cleared before UpdateAllInfo recomputes the hero's
                    // derived data.
                    if (bHero.UserData.IsResonance)
                    {
                        bHero.UserData.IsResonance = false;
                    }
                    bHero.UpdateAllInfo();
                    // Resonance data, when present, is reloaded for all heroes, not only the
                    // reborn one.
                    if (resData.ResonanceInfo != null)
                    {

                        MMLogger.Log("重生后 新的阶级与等级  " + "rank:" + resData.ResonanceInfo.ResonancedTargetRank + "  level: " + resData.ResonanceInfo.ResonancedTargetLevel);
                        User.Me.ReloadAllHeroResonanceData(resData.ResonanceInfo);

                    }
                    else
                    {
                        MMLogger.Log("重生后   共鸣数据为空");
                    }
                    // The preview popup is closed before the reward box opens.
                    DQWindowManager.Instance.CloseWindow<UIHeroRebirthPopup>();

                    MessageBoxPopupData tempData = new MessageBoxPopupData();
                    tempData.MessageType = MessageBoxType.滚动物品获取弹窗;
                    tempData.RewardList = rewardList;
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.UPDATE_HERO_INFO, "Logic2UI");

                }
            }
        }

        #endregion

        #region 英雄获得特性

        /// <summary>
        /// Applies a trait acquisition; the branch depends on whether the reply carries a hero:
        /// with a hero its traits are reloaded and the hero-trait event fires, without one only the
        /// new trait id is stored for a tip.
        /// </summary>
        private static void EMsgToCsfromGsHeroGetSpe(ResHeroTraitGet resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Stone data is updated first, in both branches.
                User.Me.UpdateGoodData(resData.StoneData);
                int tempIntIsNewTrait = 0;
                if(resData.Hero!=null)
                {
                    HeroInfo hinfo = User.Me.GetHeroById(resData.Hero.UserHeroID);
                    if (hinfo != null)
                    {
                        hinfo.ReloadTraitsData(resData.Hero.TraitList);
                    }
                    // hinfo is written even when the local lookup returned null.
                    GS2CSHandler.BlackBoard.WriteInfo("TipSpeHero", hinfo);
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_68"));
                    tempIntIsNewTrait = 1;
                    // The flag is always 1 here; the no-hero branch does not write this key.
                    GS2CSHandler.BlackBoard.WriteInt("isTipAddNewSpec", tempIntIsNewTrait);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.GetNewTrait, "Logic2UI");
                }
               
                if(resData.Hero==null)
                {
                    // The trait id is stored under "tipNewSpeId" before the event so the tip
                    // listener can read it.
                    GS2CSHandler.BlackBoard.WriteInt("tipNewSpeId",resData.NewTraitID);
                     HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.GetNewTraitWithNotHero, "Logic2UI");
                }
            }
        }
        #endregion

        #region 英雄刻印
        /// <summary>
        /// Applies an engraving level-up: items and gold are updated first, then the hero's
        /// engraving level.
        /// </summary>
        private static void EMsgToCsfromGsHeroEngravingLevelUp(ResHeroMarkingLevelUp resData) 
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // 提升等级
                // 更新道具 
                // 更新金币
                User.Me.UpdateGoodData(resData.ChangeItem);
                User.Me.UpdateGold(resData.Gold, false);
                HeroInfo hinfo = User.Me.GetHeroById(resData.UserHeroId);
                if (hinfo != null) 
                {
                    hinfo.ReloadHeroEngravingData(resData.NewLevel);
                }
                // Level and hero id are written to the BlackBoard even when the hero is missing
                // locally, so the listener always receives the values from the reply.
                GS2CSHandler.BlackBoard.WriteInt("HeroEngravingUpLevel", resData.NewLevel);
                GS2CSHandler.BlackBoard.WriteInt("HeroEngravingUpHeroId", resData.UserHeroId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.UpLoadEngravingHeroInfo, "Logic2UI");
            }
        }
        #endregion

       
        #region 英雄设置 转生目标

        /// <summary>
        /// Sets a hero's target suit, then closes the suit popup, shows a short message and casts
        /// the success event; these three steps run even when the hero is not found locally.
        /// </summary>
        internal static void EMsgToCsfromGsHeroTargetSuit(ResHeroTargetSuit resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {             
                HeroInfo heroInfo = User.Me.GetHeroById(resData.UserHeroId);
                if (heroInfo != null)
                {
                    heroInfo.SetTargetSuitId(resData.SuitId);
                }
                DQWindowManager.Instance.CloseWindow<UISetTargetSuitPopup>();
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEvents.SetHeroTargetSuitSuccess, "Logic2UI");
            }

        }

        #endregion

    }
}
