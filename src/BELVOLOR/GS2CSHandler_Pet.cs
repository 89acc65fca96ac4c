/*
 * Applies the game server's replies for pet features to the client. HandleMessage picks a handler
 * by reply id and parses the bytes with that reply's protobuf parser. Each handler acts only when
 * GS2CSHandler.CheckSuccess accepts the reply's ReqStatus. On success it writes the returned
 * totals into User.Me (gold, diamonds, items, pet data) first, and only then signals the UI. It
 * does that by casting an event on the "Pet_L2U", "UI2Battle" or "Logic2UI" channel, or by opening
 * a popup, so listeners read already-updated data. Ids that match no case reach the default branch
 * and are dropped without being parsed.
 */
using Google.Protobuf.Collections;
using Gamelogic;
using MMLib;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    internal class GS2CSHandler_Pet
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MsgID
        {
            ResZooLevelUp = (int)Gamelogic.MsgId.EMsgToCsfromGsZooLevelUp,
            ResPetStarUp = (int)Gamelogic.MsgId.EMsgToCsfromGsPetStarUp,
            ResPetHaloLevelUp = (int)Gamelogic.MsgId.EMsgToCsfromGsPetHaloLevelUp,
            ResPetTalentLevelUp = (int)Gamelogic.MsgId.EMsgToCsfromGsPetTalentLevelUp,
            ResPetFragmentBoxConvert = (int)Gamelogic.MsgId.EMsgToCsfromGsPetFragmentBoxConvert,
            ResPetTalentExchange = (int)Gamelogic.MsgId.EMsgToCsfromGsPetTalentExchange,
            ResPetReset = (int)Gamelogic.MsgId.EMsgToCsfromGsPetReset,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum UI2LogicType
        {
            拥有宠物升星 = (int)CSMsg_Pet_L2U.MsgId.PET_STAR_UP,
            拥有宠物等级提升 = (int)CSMsg_Pet_L2U.MsgId.TAMER_LEVEL_UP,
            宠物升星星环成功 = (int)CSMsg_Pet_L2U.MsgId.PET_HALO_LEVEL_UP,
            宠物升天赋成功 = (int)CSMsg_Pet_L2U.MsgId.PET_TALENT_LEVEL_UP,
            宠物重置天赋成功 = (int)CSMsg_Pet_L2U.MsgId.PET_TALENT_EXCHANGE,
            宠物重生成功 = (int)CSMsg_Pet_L2U.MsgId.PET_REBIRTH,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum Logic2UIType
        {
            /// <summary>
            /// This id comes from the CS_UI2Battle table rather than CS_Logic2UI because it is cast
            /// on the "UI2Battle" channel, the battle-side listener, when a pet's star rises.
            /// </summary>
            宠物升星成功 = (int)CS_UI2Battle.MsgId.CHANGE_TEAM_POS,
            碎片兑换 = (int)CS_Logic2UI.MsgId.BOX_OPEN_RESULT,
        }

        /// <summary>
        /// The switch compares the raw id with MsgID members, which are the Gamelogic ids cast to
        /// int. Parsing happens inside each case, so bytes that fail to parse make ParseFrom throw
        /// before any user data is touched.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MsgID.ResZooLevelUp:
                    EMsgToCsfromGsZooLevelUp(ResZooLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetStarUp:
                    EMsgToCsfromGsPetStarUp(ResPetStarUp.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetHaloLevelUp:
                    EMsgToCsfromGsPetHaloLevelUp(ResPetHaloLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetTalentLevelUp:
                    EMsgToCsfromGsPetTalentLevelUp(ResPetTalentLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetFragmentBoxConvert:
                    EMsgToCsfromGsPetFragBoxOpen(ResPetFragmentBoxConvert.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetTalentExchange:
                    EMsgToCsfromGsPetTalentExchange(ResPetTalentExchange.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPetReset:
                    EMsgToCsfromGsPetRebirth(ResPetReset.Parser.ParseFrom(msgData));
                    break;

                default:
                    break;
            }
        }


        #region Handle GS to CS Msg
        internal static void EMsgToCsfromGsZooLevelUp(ResZooLevelUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //更新驯兽师等级
                User.Me.UpdateTamerLevel(resData.CurLevel);
                //更新任务和货币数据
                User.Me.UpdateGoodData(resData.ItemData);
                User.Me.UpdateGold(resData.Gold, false);
                //发送事件用于通知驯兽师升级场景UI
                MMMessageSystem.Instance.CastEvent(UI2LogicType.拥有宠物等级提升.GetEnumValue(), "Pet_L2U");
            }
        }

        /// <summary>
        /// The upgraded pet is stored first, then its fragments, and only then are events cast and
        /// the popup opened.
        /// </summary>
        internal static void EMsgToCsfromGsPetStarUp(ResPetStarUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {

                //添加新的宠物信息、刷新物品数据
                User.Me.UpdateOnePet(resData.Pet);
                User.Me.UpdateGoodData(resData.FragmentData);
                //发送事件通知宠物升星成功
                MMMessageSystem.Instance.CastEvent(UI2LogicType.拥有宠物升星.GetEnumValue(), "Pet_L2U");
                // The battle channel is told only when the pet in the ATTACK slot has the same
                // base id as the upgraded pet, so other star-ups do not disturb the battle-side
                // view.
                if (User.Me.GetPetBattleData(TeamPosType.ATTACK) == resData.Pet.PetBaseId)
                {
                    MMMessageSystem.Instance.CastEvent(Logic2UIType.宠物升星成功.GetEnumValue(), "UI2Battle");
                }
                PetStarUpPopupData data = new PetStarUpPopupData();
                // The lookup runs after UpdateOnePet, so the popup gets whatever entry MyPetList
                // holds once the reply has been applied, matched by template base id rather than
                // by the reply object.
                data.currentPetInfo = User.Me.MyPetList.FindInternal(p => p.Template.BaseId == resData.Pet.PetBaseId);
                DQWindowManager.Instance.OpenWindow<UIPetStarUpPopup>(data);
            }
        }

        internal static void EMsgToCsfromGsPetHaloLevelUp(ResPetHaloLevelUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGold(resData.Gold, false);
                User.Me.UpdateGoodData(resData.ItemData);
                // Halo and talent replies name the pet by its user pet id, while star-up matches
                // pets by base id.
                User.Me.UpdatePetHalo(resData.UserPetId, resData.HaloId, resData.HaloLevel);
                MMLogger.Log(string.Format("petId = {0}, haloIndex = {1}, newLevel = {2}", resData.UserPetId, resData.HaloId, resData.HaloLevel));
                MMMessageSystem.Instance.CastEvent(UI2LogicType.宠物升星星环成功.GetEnumValue(), "Pet_L2U");
            }
        }

        internal static void EMsgToCsfromGsPetTalentLevelUp(ResPetTalentLevelUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGold(resData.Gold, false);
                User.Me.UpdateGoodData(resData.ItemData);
                // Only the single talent carried in the reply is applied. If the reply leaves
                // Talent unset, the protobuf field is null and reading SelfTalentId throws.
                User.Me.UpdatePetTalent(resData.UserPetId, resData.Talent.SelfTalentId, resData.Talent.Level);
                MMMessageSystem.Instance.CastEvent(UI2LogicType.宠物升天赋成功.GetEnumValue(), "Pet_L2U");
            }
        }

        internal static void EMsgToCsfromGsPetFragBoxOpen(ResPetFragmentBoxConvert resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                // Builds one reward entry per fragment type in the reply, before the stored counts
                // are overwritten.
                for (int i = 0; i < resData.Fragment.Count; i++)
                {
                    int petId = resData.Fragment[i].TypeDetailID;
                    // A pet id with no entry in PetFragData counts as 0 held.
                    int oldNum = User.Me.PetFragData.ContainsKey(petId) ? User.Me.PetFragData[petId] : 0;
                    // The reply carries new totals, so the gain is total minus held. For example,
                    // 3 held and a reply of 10 gives a count of 7; a first-time fragment with a
                    // reply of 5 gives 5.
                    int num = resData.Fragment[i].Num - oldNum;
                    PetFragInfo frag = PetManager.Instance.GetPetFratInfo(resData.Fragment[i].TypeDetailID);
                    CommonReward reward = new CommonReward(frag, frag.LocalDes);
                    reward.Count = num;
                    rewardList.Add(reward);
                }
                // The totals are stored only after the loop, because the loop needs the old counts
                // to compute the gains.
                User.Me.UpdateGoodDatas(resData.Fragment);
                User.Me.UpdateGoodData(resData.GoodData);
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.滚动物品获取弹窗;
                data.RewardList = rewardList;
                data.Title = LocalizationHelper.FormatString("Local_CS_ZYY_188");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                // The tip window is closed after the reward popup is opened, so the popup takes
                // its place.
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
                MMMessageSystem.Instance.CastEvent(Logic2UIType.碎片兑换.GetEnumValue(), "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsPetTalentExchange(ResPetTalentExchange resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGold(resData.Gold, false);
                User.Me.UpdateGoodData(resData.ItemData);
                // The pet's whole talent list is replaced with TalentList, not merged with the old
                // one.
                User.Me.ResetPetTalents(resData.UserPetId, resData.TalentList);
                MMMessageSystem.Instance.CastEvent(UI2LogicType.宠物重置天赋成功.GetEnumValue(), "Pet_L2U");
            }
        }

        internal static void EMsgToCsfromGsPetRebirth(ResPetReset resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                // Only output items whose Type is 4 become item rewards; every other entry is
                // skipped.
                for (int i = 0; i < resData.OutputItemList.Count; i++)
                {
                    GoodData good = resData.OutputItemList[i];
                    if (good.Type == 4)
                    {
                        ItemInfo itemInfo = GoodDataManager.Instance.GetItemInfo(good.TypeDetailID);
                        rewardList.Add(new CommonReward(itemInfo, good.Num));
                    }

                }
                // Gold is added as one final reward entry, and only when it is above zero.
                if (resData.OutputGold > 0)
                {
                    rewardList.Add(new CommonReward(RewardType.金币, (double)resData.OutputGold));
                }
                // With Type 1, the reward list and ResetConsume.Num are only shown in
                // UIPetRebirthPopup, and no user data changes. With Type 2, gold, diamonds, items
                // and the new pet are stored, that popup is closed and the reward box opens. Any
                // other Type builds the list and shows nothing.
                if (resData.Type == 1)
                {
                    UIPetRebirthPopupData data = new UIPetRebirthPopupData();
                    // The pet is read from the blackboard key "PetRebirthInfo", with null passed
                    // as the fallback, so the popup gets null when that key is not present.
                    data.petInfo = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("PetRebirthInfo", null);
                    data.rebirthCost = resData.ResetConsume.Num;
                    data.rewardList = rewardList;
                    DQWindowManager.Instance.OpenWindow<UIPetRebirthPopup>(data);
                }
                else if (resData.Type == 2)
                {
                    //更新数据
                    User.Me.UpdateGold(resData.Gold, false);
                    User.Me.UpdateDiamond(resData.CurDiamond);
                    if (resData.ItemList != null)
                    {
                        User.Me.UpdateGoodDatas(resData.ItemList);
                    }
                    User.Me.UpdateOnePet(resData.NewPet);
                    // The rebirth popup is closed before the reward box opens, so the two are not
                    // shown together.
                    DQWindowManager.Instance.CloseWindow<UIPetRebirthPopup>();
                    MessageBoxPopupData data = new MessageBoxPopupData();
                    data.MessageType = MessageBoxType.滚动物品获取弹窗;
                    data.RewardList = rewardList;
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    MMMessageSystem.Instance.CastEvent(UI2LogicType.宠物重生成功.GetEnumValue(), "Pet_L2U");
                }
            }
        }
        #endregion
    }
}
