/*
 * Handles the game server's replies to equipment requests: wearing and removing gear, level-up,
 * star-up, breakdown, attribute reroll, locking, and the exchange and redeem flows. HandleMessage
 * maps each reply id to a protobuf parser and one handler. Every handler runs only when
 * GS2CSHandler.CheckSuccess accepts the reply's status, and otherwise does nothing. A successful
 * handler updates the player's data under User.Me, usually opens a window or short message, and
 * then casts a "Logic2UI" event so open views refresh. Some values pass between handlers and
 * windows through GS2CSHandler.BlackBoard under fixed string keys, so those keys must match on
 * both the writing and reading sides.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using MMLib;
using UnityEngine;
using Gamelogic;

namespace BELVOLOR
{
    class GS2CSHandler_Equip
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId, and the UI events cast from here, from CS_Logic2UI.MsgId.
        /// </summary>
        static class MessageProtocol
        {
            /// <summary>
            /// Each value is a cast of an enum member, so it is a compile-time constant and can be
            /// used as a case label in HandleMessage.
            /// </summary>
            public const int MSG_CS_WEAREQUIPREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsWearEquip;
            public const int MSG_CS_TAKEOFFEQUIPREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsTakeoffEquip;
            public const int MSG_CS_TAKEOFFEQUIPAUTOREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsTakeoffEquipAuto;
            public const int MSG_CS_WEAREQUIPAUTOREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsWearEquipAuto;
            public const int MSG_CS_EQUIPLEVELUPREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipLevelUp;
            public const int MSG_CS_EQUIPSTARUPREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipStarUp;
            public const int MSG_CS_EQUIPBREAKDOWNREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipBreakDown;
            public const int MSG_CS_EQUIPEXCHANGEATTRREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipExchangeAttr;
            public const int MSG_CS_EQUIPLOCKREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipLock;
            public const int MSG_CS_EQUIPEXCHANGECONSUMEREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipExchangeConsume;
            public const int MSG_CS_EQUIPEXCHANGECALLREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipExchangeCall;
            public const int MSG_CS_EQUIPEXCHANGEMAKECONFIRMREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipExchangeMake;
            public const int MSG_CS_EQUIPREDEEMPAGEREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipRedeemPage;
            public const int MSG_CS_EQUIPREDEEMMAKECONFIRMREQ = (int)Gamelogic.MsgId.EMsgToCsfromGsEquipRedeemMake;
            public const int ON_REFRESHEXCHANGEEQUIPLIST = (int)CS_Logic2UI.MsgId.MAKE_EQUIP_CONVERT;
            public const int ON_CONVERTDATAUPDATE = (int)CS_Logic2UI.MsgId.GET_EQUIP_CONVERT_PAGE_DATA;
            public const int QIFU_EXCAHNGE_CALL = (int)CS_Logic2UI.MsgId.EQUIP_EXCHANGE_PRESEE;
            public const int CH_EQUIP_REFRESH = (int)CS_Logic2UI.MsgId.EQUIP_EXCHANGE_MAKE;
            public const int ON_TAKEOFFALLEQUIPVIEW = (int)CS_Logic2UI.MsgId.HERO_TAKE_OFF_ALL_EQUIP;
            public const int ON_WEARALLEQUIPVIEW = (int)CS_Logic2UI.MsgId.HERO_WEAR_EQUIP_AUTO;
            public const int NOTICE_EQUIP_PROPERTY_REROLL_OK = (int)CS_Logic2UI.MsgId.EQUIP_REBUILD_SUCCESS;
            public const int EQUIP_BREAKDOWN_REMOVE = (int)CS_Logic2UI.MsgId.EQUIP_BREAK_DOWN;
            public const int EQUIP_STARUP_OK = (int)CS_Logic2UI.MsgId.EQUIP_STAR_UP_SUCCESS;
            public const int ON_EQUIPLEVELUPSUCCESS = (int)CS_Logic2UI.MsgId.ENHANCE_EQUIP_SUCCESS;
            public const int EQUIP_LOCK_STATUS_CHANGE = (int)CS_Logic2UI.MsgId.EQUIP_LOCK_ACTION_SUCCESS;
        }


        /// <summary>
        /// Parses msgData with the generated parser of the reply type that matches msgId and passes
        /// the result to its handler. An id not listed here falls through the switch and is
        /// ignored. ParseFrom throws on malformed bytes, so a bad payload surfaces as an exception
        /// and no handler runs.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MessageProtocol.MSG_CS_WEAREQUIPREQ:
                    EMsgToCsfromGsWearEquip(ResWearEquip.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_TAKEOFFEQUIPREQ:
                    EMsgToCsfromGsTakeoffEquip(ResTakeoffEquip.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_TAKEOFFEQUIPAUTOREQ:
                    EMsgToCsfromGsTakeoffEquipAuto(ResTakeoffEquipAuto.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_WEAREQUIPAUTOREQ:
                    EMsgToCsfromGsWearEquipAuto(ResWearEquipAuto.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPLEVELUPREQ:
                    EMsgToCsfromGsEnhanceLevelUp(ResEquipLevelUp.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPSTARUPREQ:
                    EMsgToCsfromGsEquipStarUp(ResEquipStarUp.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPBREAKDOWNREQ:
                    EMsgToCsfromGsEquipBreakDown(ResEquipBreakDown.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPEXCHANGEATTRREQ:
                    EMsgToCsfromGsEquipExchangeAttr(ResEquipExchangeAttr.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPLOCKREQ:
                    EMsgToCsfromGsEquipLock(ResEquipLock.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPEXCHANGECONSUMEREQ:
                    EMsgToCsfromGsEquipExchangeConsume(ResEquipExchangeConsume.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPEXCHANGECALLREQ:
                    EMsgToCsfromGsEquipExchangeCall(ResEquipExchangeCall.Parser.ParseFrom(msgData));
                    break;

                case (int)MessageProtocol.MSG_CS_EQUIPEXCHANGEMAKECONFIRMREQ:
                    EMsgToCsfromGsEquipExchangeMake(ResEquipExchangeMake.Parser.ParseFrom(msgData));
                    break; 
                
                case (int)MessageProtocol.MSG_CS_EQUIPREDEEMPAGEREQ:
                    EMsgToCsfromGsEquipRedeemPage(ResEquipRedeemPage.Parser.ParseFrom(msgData));
                    break;
                
                case (int)MessageProtocol.MSG_CS_EQUIPREDEEMMAKECONFIRMREQ:
                    EMsgToCsfromGsEquipRedeemMake(ResEquipRedeemMake.Parser.ParseFrom(msgData));
                    break;
            }
        }

        /// <summary>
        /// After a redeem purchase, applies the cost and the bought good and stores the remaining
        /// ticket count under "NewConvertTimeLimit". It then shows the gained equipment in a popup
        /// and casts ON_REFRESHEXCHANGEEQUIPLIST so the exchange list redraws.
        /// </summary>
        internal static void EMsgToCsfromGsEquipRedeemMake(ResEquipRedeemMake resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.CostItemData);
                GS2CSHandler.UpdatePurchaseGoodData(resData.PurchasedGood);
                int newTimeLimit = resData.RemainTicket;
                GS2CSHandler.BlackBoard.WriteInt("NewConvertTimeLimit", newTimeLimit);
                CommonReward reward = new CommonReward();
                reward.Type = RewardType.装备;
                // The popup entry is a new instance built only from EquipBaseID. No user data is
                // loaded into it here, so it shows the template and not the purchased item's own
                // rolls.
                reward.equipInfo = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(resData.PurchasedGood.EquipUserData.EquipBaseID);
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.青灰获取物品弹窗;
                popupData.RewardList = new List<CommonReward>();
                popupData.RewardList.Add(reward);
                popupData.Title = LocalizationHelper.FormatString("Local_CS_JG_26");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.ON_REFRESHEXCHANGEEQUIPLIST, "Logic2UI");
            }
        }

        /// <summary>
        /// Builds the convert page data with no equipment chosen and Helmet as the starting type.
        /// If the convert window is already open, it hands the data over through the blackboard and
        /// an event instead of opening the window a second time.
        /// </summary>
        internal static void EMsgToCsfromGsEquipRedeemPage(ResEquipRedeemPage resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                EquipConvertPopupData convertData = new EquipConvertPopupData();
                convertData.currentConvertEquip = null;
                convertData.currentSelectType = EquipType.Helmet;
                convertData.TimeLimit = resData.RemainTicket;
                // NextFreeRefreshLeftSec is narrowed to int with an explicit cast, so the field
                // expects a second count that fits in an int.
                convertData.RemainSecs = (int)resData.NextFreeRefreshLeftSec;
                var convertView = DQWindowManager.Instance.GetWindow<UIEquipConvertPopup>();
                if (convertView != null && convertView.IsOpened)
                {
                    // The data is written before the event is cast so that listeners reading
                    // "NewConvertPageData" during the event already see the new page.
                    GS2CSHandler.BlackBoard.WriteInfo("NewConvertPageData", convertData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.ON_CONVERTDATAUPDATE, "Logic2UI");
                }
                else
                    DQWindowManager.Instance.OpenWindow<UIEquipConvertPopup>(convertData);
            }
        }

        /// <summary>
        /// Opens the exchange popup with the consume count from the reply and the equipment stored
        /// under "EquipExchangeWaitEquip". If that key is absent, selectedEquip is null because of
        /// the default passed to GetInfo.
        /// </summary>
        internal static void EMsgToCsfromGsEquipExchangeConsume(ResEquipExchangeConsume resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                EquipExchangePopupData popData = new EquipExchangePopupData();
                popData.itemCost = resData.Consume.Num;
                popData.selectedEquip = GS2CSHandler.BlackBoard.GetInfo<EquipInfo>("EquipExchangeWaitEquip", null);
                DQWindowManager.Instance.OpenWindow<UIEquipExchangePopup>(popData);
            }
        }

        /// <summary>
        /// Builds a preview of the equipment the server rolled for an exchange call. It starts from
        /// the base template, detaches it from any owner, loads the full user data and recomputes
        /// fight attributes. The preview is stored under "EquipExchangePreseeEquip" before
        /// QIFU_EXCAHNGE_CALL is cast, so handlers of that event can read it.
        /// </summary>
        internal static void EMsgToCsfromGsEquipExchangeCall(ResEquipExchangeCall resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                EquipInfo newEquip = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(resData.NewEquip.EquipBaseID);
                newEquip.SetUserOwner(null);
                // Loading the user data comes after SetUserOwner and before UpdateFightAttri, so
                // the attributes are computed from the rolled values and not the template
                // defaults.
                newEquip.UserData.LoadUserData(resData.NewEquip);
                newEquip.UpdateFightAttri();
                User.Me.UpdateGoodData(resData.ChangItem);
                GS2CSHandler.BlackBoard.WriteInfo("EquipExchangePreseeEquip", newEquip);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.QIFU_EXCAHNGE_CALL, "Logic2UI");
            }
        }

        /// <summary>
        /// Replaces the waiting equipment with the made one. If a hero wore the old piece, it is
        /// taken off, the entry is removed, the new data is gained, and the result is worn again by
        /// the same hero. The reward popup and CH_EQUIP_REFRESH follow.
        /// </summary>
        internal static void EMsgToCsfromGsEquipExchangeMake(ResEquipExchangeMake resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // The id of the equipment being exchanged comes from the blackboard key
                // "EquipExchangeWaitEquipID". GetEquipById on the next line must find it, because
                // HeroOwner is read without a null check.
                int oldEquipID = GS2CSHandler.BlackBoard.GetInt("EquipExchangeWaitEquipID");
                MMLogger.Log("老装备的ID为" + oldEquipID.ToString());
                EquipInfo oldEquip = User.Me.GetEquipById(oldEquipID);
                HeroInfo equipOwner = oldEquip.HeroOwner;
                if (equipOwner != null)
                {
                    MMLogger.Log("持有者的英雄ID为" + equipOwner.UserData.UserHeroId.ToString());
                    // Removal happens by the old piece's slot type and before the dictionary entry
                    // is dropped, while the old EquipInfo still describes what the hero wears.
                    equipOwner.TakeOffEquip(oldEquip.EquipTemplate.EquipType);
                }
                User.Me.MyEquips.Remove(oldEquipID);
                User.Me.GainEquip(resData.NewEquip);
                // The gained equipment is looked up under oldEquipID. This step relies on the made
                // equipment keeping the exchanged piece's id, and the re-wear and reward use
                // whatever this lookup returns.
                EquipInfo newEquip = User.Me.GetEquipById(oldEquipID);
                if (equipOwner != null)
                {
                    equipOwner.WearEquip(newEquip);
                }
                List<CommonReward> Rewards = new List<CommonReward>();
                Rewards.Add(new CommonReward(newEquip));
                UIUtil.ShowRewardPopup(Rewards);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.CH_EQUIP_REFRESH, "Logic2UI");
            }
        }


        /// <summary>
        /// Snapshots the hero's fight attributes, applies the wear through User.Me, snapshots again
        /// and shows the difference. HandleWearEquip must stay between the two snapshots, otherwise
        /// the shown change would be zero.
        /// </summary>
        internal static void EMsgToCsfromGsWearEquip(ResWearEquip wearEquipData)
        {
            if (GS2CSHandler.CheckSuccess(wearEquipData.ReqStatus))
            {
                var heroInfo = User.Me.GetHeroById(wearEquipData.UserHeroID);
                var fightAttriBeforeDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                User.Me.HandleWearEquip(wearEquipData.UserHeroID, wearEquipData.UserEquipID);
                var fightAttriAfterDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                GS2CSHandler.ShowAttriChange(fightAttriBeforeDic, fightAttriAfterDic);
            }
        }

        /// <summary>
        /// Follows the same before/after pattern as wearing, but takes the equipment off by slot
        /// type. It also closes the equipment detail popup before showing the attribute change.
        /// </summary>
        internal static void EMsgToCsfromGsTakeoffEquip(ResTakeoffEquip takeOffEquipData)
        {
            if (GS2CSHandler.CheckSuccess(takeOffEquipData.ReqStatus))
            {
                var heroInfo = User.Me.GetHeroById(takeOffEquipData.UserHeroID);
                var fightAttriBeforeDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                User.Me.HandleTakeOffEquip(takeOffEquipData.UserHeroID, takeOffEquipData.EquipType);
                var fightAttriAfterDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
                GS2CSHandler.ShowAttriChange(fightAttriBeforeDic, fightAttriAfterDic);
            }
        }

        /// <summary>
        /// Removes all of the hero's equipment and shows the attribute change. If the hero id is
        /// unknown, the null check skips both the change display and ON_TAKEOFFALLEQUIPVIEW.
        /// </summary>
        internal static void EMsgToCsfromGsTakeoffEquipAuto(ResTakeoffEquipAuto resTakeOffAllEquip)
        {
            if (GS2CSHandler.CheckSuccess(resTakeOffAllEquip.ReqStatus))
            {
                var heroInfo = User.Me.GetHeroById(resTakeOffAllEquip.UserHeroID);
                if(heroInfo != null)
                {
                    var fightAttriBeforeDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                    heroInfo.TakeOffAllEquip();
                    var fightAttriAfterDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);

                    GS2CSHandler.ShowAttriChange(fightAttriBeforeDic, fightAttriAfterDic);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.ON_TAKEOFFALLEQUIPVIEW, "Logic2UI");
                }
            }
        }

        /// <summary>
        /// Wears each listed equipment id on the hero in list order and skips any id not found in
        /// the player's equipment. A single attribute change covers the whole batch. For example,
        /// with three ids where one is unknown, two pieces are worn and one before/after difference
        /// is shown.
        /// </summary>
        internal static void EMsgToCsfromGsWearEquipAuto(ResWearEquipAuto resWearEquipAuto)
        {
            if (GS2CSHandler.CheckSuccess(resWearEquipAuto.ReqStatus))
            {
                var heroInfo = User.Me.GetHeroById(resWearEquipAuto.UserHeroID);
                if (heroInfo != null)
                {
                    var fightAttriBeforeDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);
                    for (int i = 0; i < resWearEquipAuto.EquipIDList.Count; ++i)
                    {
                        var equip = User.Me.GetEquipById(resWearEquipAuto.EquipIDList[i]);
                        if (equip != null)
                        {
                            heroInfo.WearEquip(equip);
                        }
                    }
                    var fightAttriAfterDic = UIAttriChangeDataHelper.HeroFightAttriInfo2Dic(heroInfo.HeroFightAttriInfo);

                    GS2CSHandler.ShowAttriChange(fightAttriBeforeDic, fightAttriAfterDic);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.ON_WEARALLEQUIPVIEW, "Logic2UI");
                }
            }
        }

        /// <summary>
        /// After an attribute reroll, applies the changed item, the diamond total and the new
        /// equipment data. It then shows a short message and casts NOTICE_EQUIP_PROPERTY_REROLL_OK.
        /// The new equipment is applied through HandleEquipLevelUp, the same path the level-up
        /// handler uses.
        /// </summary>
        internal static void EMsgToCsfromGsEquipExchangeAttr(ResEquipExchangeAttr resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.ChangItem);
                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.HandleEquipLevelUp(resData.NewEquip);
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_142"));
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.NOTICE_EQUIP_PROPERTY_REROLL_OK, "Logic2UI");
            }
        }

        /// <summary>
        /// Builds the breakdown reward list: gold first when OutputGold is non-zero, then one item
        /// reward per output entry whose Type is 4. Other entries are skipped. The reply's Type
        /// then selects between two outcomes.
        /// </summary>
        internal static void EMsgToCsfromGsEquipBreakDown(ResEquipBreakDown resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                if (resData.OutputGold != 0)
                {
                    rewardList.Add(new CommonReward(RewardType.金币, resData.OutputGold, null));
                }
                for (int i = 0; i < resData.OutputItemList.Count; ++i)
                {
                    GoodData goodData = resData.OutputItemList[i];
                    if (goodData.Type == 4)
                    {
                        ItemInfo itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(goodData.TypeDetailID);
                        rewardList.Add(new CommonReward(itemInfo, goodData.Num, null));
                    }
                }
                MessageBoxPopupData msgPopupData = new MessageBoxPopupData();
                msgPopupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                msgPopupData.RewardList = rewardList;
                // With Type 1, only the title is set. No equipment is removed and no gold, items
                // or event are applied, so the popup shows the listed output only.
                if (resData.Type == 1)
                {
                    msgPopupData.Title = LocalizationHelper.FormatString("Local_CS_Hypnus_4");
                }
                else
                {
                    // Each broken-down id is removed only if present, so unknown or repeated ids
                    // are skipped. The owner's attributes are refreshed before removal, while the
                    // entry can still be reached through MyEquips.
                    foreach (var equipID in resData.UserEqiupIDList)
                    {
                        if (User.Me.MyEquips.ContainsKey(equipID))
                        {
                            if (User.Me.MyEquips[equipID].HeroOwner != null)
                            {
                                User.Me.MyEquips[equipID].HeroOwner.UpdateAttri();
                            }
                            User.Me.MyEquips.Remove(equipID);
                        }
                    }
                    // Gold and item totals come from the reply's final values.
                    // EQUIP_BREAKDOWN_REMOVE is cast after the removals, so listeners see the
                    // reduced equipment map.
                    User.Me.UpdateGold(resData.Gold);
                    User.Me.UpdateGoodDatas(resData.ItemList);
                    msgPopupData.Title = LocalizationHelper.FormatString("Local_CS_Hypnus_5");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.EQUIP_BREAKDOWN_REMOVE, "Logic2UI");
                }
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(msgPopupData);
            }
        }

        /// <summary>
        /// Applies the star-up cost, removes the melted material pieces, then replaces the upgraded
        /// piece with the server's new data. If a hero wore the old piece, it is taken off and put
        /// back on. The old and new infos go to the success popup, and the new info is stored under
        /// "afterStarUpEquipInfo" before EQUIP_STARUP_OK.
        /// </summary>
        internal static void EMsgToCsfromGsEquipStarUp(ResEquipStarUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGold(resData.Gold);
                User.Me.UpdateGoodDatas(resData.ChangeItemList);
                // Melted ids are removed the same way as in breakdown. An owner's attributes are
                // refreshed first, and ids not in MyEquips are ignored.
                for (int i = 0; i < resData.MeltEquipIDList.Count; ++i)
                {
                    if (User.Me.MyEquips.ContainsKey(resData.MeltEquipIDList[i]))
                    {
                        if (User.Me.MyEquips[resData.MeltEquipIDList[i]].HeroOwner != null)
                        {
                            User.Me.MyEquips[resData.MeltEquipIDList[i]].HeroOwner.UpdateAttri();
                        }
                        User.Me.MyEquips.Remove(resData.MeltEquipIDList[i]);
                    }
                }
                int equipID = resData.NewEquip.UserEquipID;
                // The upgraded piece must still be in MyEquips, because HeroOwner is read without
                // a null check. So the new equipment's id must not also appear in MeltEquipIDList.
                EquipInfo oldEquip = User.Me.GetEquipById(equipID);
                HeroInfo equipOwner = oldEquip.HeroOwner;
                if (equipOwner != null)
                {
                    equipOwner.TakeOffEquip(oldEquip.EquipTemplate.EquipType);
                }
                // The old EquipInfo reference is kept after its map entry is removed, so the popup
                // can show it next to the regained entry for the same id.
                User.Me.MyEquips.Remove(equipID);
                User.Me.GainEquip(resData.NewEquip);
                EquipInfo newEquip = User.Me.GetEquipById(resData.NewEquip.UserEquipID);
                if (equipOwner != null)
                {
                    equipOwner.WearEquip(newEquip);
                }
                EquipStarUpSuccessPopupData starUpPopData = new EquipStarUpSuccessPopupData();
                starUpPopData.oldEquipInfo = oldEquip;
                starUpPopData.newEquipInfo = newEquip;
                DQWindowManager.Instance.OpenWindow<EquipStarUpSuccessPopupUI>(starUpPopData);
                GS2CSHandler.BlackBoard.WriteInfo("afterStarUpEquipInfo", newEquip);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.EQUIP_STARUP_OK, "Logic2UI");
            }
        }

        /// <summary>
        /// Applies item and gold totals and the updated equipment data. It then shows the success
        /// message and casts ON_EQUIPLEVELUPSUCCESS so views refresh.
        /// </summary>
        internal static void EMsgToCsfromGsEnhanceLevelUp(ResEquipLevelUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodDatas(resData.ItemDataList);
                User.Me.UpdateGold(resData.Gold);
                User.Me.HandleEquipLevelUp(resData.UserEquip);
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_138"));
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.ON_EQUIPLEVELUPSUCCESS, "Logic2UI");
            }
        }

        /// <summary>
        /// Finds the equipment by UserEquipId and sets its lock flag. Status 1 means unlocked and
        /// any other value means locked, for example 0 or 2 both lock. The found info is used
        /// without a null check, so the id must exist among the player's equipment.
        /// </summary>
        internal static void EMsgToCsfromGsEquipLock(ResEquipLock resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                EquipInfo info = User.Me.GetEquips().FindInternal(t => t.UserData.UserEquipId == resData.UserEquipId);
                if (resData.Status == 1)
                {
                    info.UserData.IsLocked = false;
                }
                else
                {
                    info.UserData.IsLocked = true;
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MessageProtocol.EQUIP_LOCK_STATUS_CHANGE, "Logic2UI");
            }
        }
    }
}
