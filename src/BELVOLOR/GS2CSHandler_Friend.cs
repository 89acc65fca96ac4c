/*
 * Turns friend-related replies from the game server into client state and UI updates.
 * HandleMessage maps each reply id to a protobuf parser and a private handler. Every handler first
 * passes ReqStatus to GS2CSHandler.CheckSuccess and does nothing else when that check fails. On
 * success, handlers build client models such as FriendBaseInfo, FriendInfo or FriendWindowData and
 * write them to the shared GS2CSHandler.BlackBoard under string keys, then cast a Logic2UI event
 * through MMMessageSystem. Some handlers also open windows through DQWindowManager or show short
 * localized messages, and every blackboard write comes before the matching cast.
 */
using Gamelogic;
using Google.Protobuf;
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Static dispatcher with no state of its own; everything it produces goes to
    /// GS2CSHandler.BlackBoard, MMMessageSystem events or DQWindowManager windows.
    /// </summary>
    internal class GS2CSHandler_Friend
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MessageID
        {
            GETFRIENDLIST_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFriendPageData,
            GETFRIENDREQLIST_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFriendReqPageData,
            GETRECOMMENDLIST_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsGetRecommendFriends,
            ADDFRIEND_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsAddFriend,
            ANSWERFRIENDREQUEST_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsFriendReqFeedback,
            DELFRIEND_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsDelFriend,
            FRIENDDETAILINFO_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFriendDetialInfo,
            RECEIVEFRIENDTICKET_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsReceiveFriendTicket,
            RECEIVEALLFRIENDTICKET_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsAllFriendTicket,
            SENDFRIENDTICKET_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsSendFriendTicket,
            BATANSWERFRIENDREQUEST_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsBatFriendReqFeedback,
            CHOOSEONEENERMY_RESPONSE = (int)Gamelogic.MsgId.EMsgToCsfromGsSelectedFriendEnemy,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum EventDefineLogic2UI
        {
            /// <summary>
            /// Each UI event id is a CS_Logic2UI.MsgId value; the handlers cast these back to int,
            /// so only the underlying number reaches listeners together with the Logic2UI channel
            /// name.
            /// </summary>
            UIUpdateGachaBtnStatus = (int)CS_Logic2UI.MsgId.REFUSE_ALL_FRIEND_REQUEST,
            UIUpdateSendFriendTicket = (int)CS_Logic2UI.MsgId.SEND_FRIEND_COIN,
            UIOpenMyFriendList = (int)CS_Logic2UI.MsgId.GET_FRIEND_LIST_DATA,
            UIUpdateReceiveFriendTicket = (int)CS_Logic2UI.MsgId.RECEIVE_FRIEND_COIN,
            UIUpdateDeleteFriendInfo = (int)CS_Logic2UI.MsgId.DELETE_FRIEND,
            UICloseRefuseFriendReq = (int)CS_Logic2UI.MsgId.REFUSE_FRIEND_REQUEST,
            UIUpdateAcceptFriendReq = (int)CS_Logic2UI.MsgId.ACCEPT_FRIEND_REQUEST,
            UIUpdateAddFriend = (int)CS_Logic2UI.MsgId.SEND_ADD_FRIEND_REQUEST,
            UIUpdateFriendRecommendList = (int)CS_Logic2UI.MsgId.GET_FRIEND_REC_LIST_DATA,
            UIUpdateFriendReqList = (int)CS_Logic2UI.MsgId.GET_FRIEND_REQUEST_LIST_DATA,
            UIUpdateFriendFight = (int)CS_Logic2UI.MsgId.GET_FRIEND_HERO_DATA,
        }

        /// <summary>
        /// Dispatches one server reply: msgId picks the protobuf message type, msgData is parsed
        /// with that type's Parser, and the result goes to the matching handler. Ids not listed
        /// fall through the switch with no effect. Google.Protobuf's ParseFrom throws
        /// InvalidProtocolBufferException on malformed bytes, and nothing here catches it, so the
        /// caller sees that exception.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MessageID.GETFRIENDLIST_RESPONSE:
                    EMsgToCsfromGsGetFriendPageData(ResGetFriendPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.GETFRIENDREQLIST_RESPONSE:
                    EMsgToCsfromGsGetFriendReqPageData(ResGetFriendReqPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.GETRECOMMENDLIST_RESPONSE:
                    EMsgToCsfromGsGetRecommendFriends(ResGetRecommendFriends.Parser.ParseFrom(msgData));
                    break;
                // Adding a friend and sending a ticket share the ResFriendOperation reply shape;
                // only the id decides which handler runs.
                case (int)MessageID.ADDFRIEND_RESPONSE:
                    EMsgToCsfromGsAddFriend(ResFriendOperation.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.ANSWERFRIENDREQUEST_RESPONSE:
                    EMsgToCsfromGsFriendReqFeedback(ResFriendReqFeedback.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.DELFRIEND_RESPONSE:
                    EMsgToCsfromGsDelFriend(ResFriendDel.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.FRIENDDETAILINFO_RESPONSE:
                    EMsgToCsfromGsGetFriendDetialInfo(ResFriendDetailInfo.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.RECEIVEFRIENDTICKET_RESPONSE:
                    EMsgToCsfromGsReceiveFriendTicket(ResReceiveFriendTicket.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.RECEIVEALLFRIENDTICKET_RESPONSE:
                    EMsgToCsfromGsReceiveAllFriendTicket(ResAllFriendTicket.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.SENDFRIENDTICKET_RESPONSE:
                    EMsgToCsfromGsSendFriendTicket(ResFriendOperation.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.BATANSWERFRIENDREQUEST_RESPONSE:
                    EMsgToCsfromGsBatFriendReqFeedback(ResBatFriendReqFeedback.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageID.CHOOSEONEENERMY_RESPONSE:
                    EMsgToCsfromGsSelectedFriendEnemy(ResSelecteOneEnemy.Parser.ParseFrom(msgData));
                    break;
            }
        }
        /// <summary>
        /// Reply to a batch answer of friend requests; on success it only casts
        /// UIUpdateGachaBtnStatus and writes nothing to the blackboard.
        /// </summary>
        static void EMsgToCsfromGsBatFriendReqFeedback(ResBatFriendReqFeedback resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMMessageSystem.Instance.CastEvent((int)(EventDefineLogic2UI.UIUpdateGachaBtnStatus), "Logic2UI");
            }
        }
        /// <summary>
        /// Like the batch handler, a successful send only casts UIUpdateSendFriendTicket and writes
        /// no blackboard data.
        /// </summary>
        static void EMsgToCsfromGsSendFriendTicket(ResFriendOperation resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateSendFriendTicket, "Logic2UI");
            }
        }
        /// <summary>
        /// Collects all pending friend tickets: updates owned goods, shows a reward popup for the
        /// amount gained, rebuilds the friend list from the reply, refreshes the friend window only
        /// if it is open, then writes 0 to SendFriendTicket.
        /// </summary>
        static void EMsgToCsfromGsReceiveAllFriendTicket(ResAllFriendTicket resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Owned goods are updated from TicketData even when CurGetTicket is zero and no
                // popup follows.
                User.Me.UpdateGoodData(resData.TicketData);
                // CurGetTicket is the count gained by this call; zero or less skips building a
                // reward and popup.
                if (resData.CurGetTicket > 0)
                {
                    CommonReward reward = new CommonReward();

                    // Only a ticket of type 道具 fills the reward; for any other type Count keeps
                    // the value CommonReward starts with, and the check below decides whether a
                    // popup opens.
                    if (resData.TicketData.Type == (int)RewardType.道具)
                    {
                        reward.Type = RewardType.道具;
                        reward.itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(resData.TicketData.TypeDetailID);
                        reward.Count = resData.CurGetTicket;
                    }
                    // With CurGetTicket 5 and type 道具, Count is 5 and the popup opens with one
                    // entry of 5; a Count of 0 opens nothing.
                    if (reward.Count != 0)
                    {
                        MessageBoxPopupData poData = new MessageBoxPopupData();
                        poData.MessageType = MessageBoxType.青灰获取物品弹窗;
                        poData.RewardList.Add(reward);
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(poData);
                    }
                }
                FriendWindowData winData = new FriendWindowData();
                foreach (var dItem in resData.FriendList)
                {
                    FriendBaseInfo baseInfo = new FriendBaseInfo();
                    // UserIconId carries JSON text that is deserialized into PersonalDisplayData.
                    baseInfo.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(dItem.UserIconId);
                    baseInfo.FriendID = dItem.UserID;
                    baseInfo.Name = dItem.UserName;
                    baseInfo.Level = dItem.UserLevel;
                    // LastOnlineLeft is divided by 60 and truncated to int: 3725 becomes 62.
                    baseInfo.LastLoginMinutes = (int)(dItem.LastOnlineLeft / 60);

                    FriendInfo friendInfo = new FriendInfo();
                    friendInfo.BaseInfo = baseInfo;
                    friendInfo.HasMeSendToHim = dItem.IsSend;
                    // Status sets the two ticket flags: 1 clears both, 2 sets HasHimSendToMe only,
                    // 3 sets both. Any other value leaves them at FriendInfo's own initial values.
                    if (dItem.Status == 1)
                    {
                        friendInfo.HasHimSendToMe = false;
                        friendInfo.HasRecieved = false;
                    }
                    else if (dItem.Status == 2)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = false;
                    }
                    else if (dItem.Status == 3)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = true;
                    }

                    winData.MyFriendList.Add(friendInfo);
                }

                // Uses the same CurrentTagID value that EMsgToCsfromGsGetFriendPageData sets.
                winData.CurrentTagID = 1;

                // Overflow shows the Local_CS_JG_143 short message but does not stop the rest of
                // the update.
                if (resData.Overflow)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_143"));
                }

                //需要更新友情信息
                UIFriendWindow friendWin = DQWindowManager.Instance.GetWindow<UIFriendWindow>();
                // The rebuilt list is published only when the friend window exists and is open;
                // otherwise winData is dropped, unlike the friend-page handler, which opens the
                // window with it.
                if (friendWin != null && friendWin.IsOpened)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("FriendListData", winData);
                    MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIOpenMyFriendList, "Logic2UI");
                }
                // Written as a long 0 and announced on every success, whether or not the window is
                // open.
                GS2CSHandler.BlackBoard.WriteInfo("SendFriendTicket", 0L);
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateSendFriendTicket, "Logic2UI");
            }
        }
        /// <summary>
        /// Collects one friend's ticket: stores that friend's id for the UI, updates goods, opens
        /// the item popup and then casts the receive event.
        /// </summary>
        static void EMsgToCsfromGsReceiveFriendTicket(ResReceiveFriendTicket resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // FriendID is written before the cast so UIUpdateReceiveFriendTicket listeners
                // find the friend this reply is about.
                GS2CSHandler.BlackBoard.WriteInfo("ReceiveFriendTicket", resData.FriendID);

                CommonReward reward = new CommonReward();
                User.Me.UpdateGoodData(resData.TicketData);

                if (resData.TicketData.Type == (int)RewardType.道具)
                {
                    reward.Type = RewardType.道具;
                    reward.itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(resData.TicketData.TypeDetailID);
                    // A single collection counts as one, unlike the collect-all path, which uses
                    // CurGetTicket.
                    reward.Count = 1;
                }

                if (resData.Overflow)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_143"));
                }

                MessageBoxPopupData poData = new MessageBoxPopupData();
                poData.MessageType = MessageBoxType.青灰获取物品弹窗;
                poData.RewardList.Add(reward);
                // The popup opens on every success regardless of Overflow, and before the event is
                // cast.
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(poData);
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateReceiveFriendTicket, "Logic2UI");
            }
        }
        /// <summary>
        /// Opens the friend detail popup built from the reply; nothing goes to the blackboard and
        /// no event is cast.
        /// </summary>
        static void EMsgToCsfromGsGetFriendDetialInfo(ResFriendDetailInfo resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FriendSimpleDetailPopupData poData = new FriendSimpleDetailPopupData();
                FriendDetailPageInfo pageInfo = new FriendDetailPageInfo();
                pageInfo.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.FriendData.UserIconId);
                // The numeric UserID is stored as a string here, while list entries keep it
                // numeric in FriendID.
                pageInfo.FriendUserID = resData.FriendData.UserID.ToString();
                pageInfo.Name = resData.FriendData.UserName;
                pageInfo.Level = resData.FriendData.UserLevel;
                pageInfo.GuildName = resData.GuildName;
                pageInfo.TotalPower = resData.UserPower;
                for (int i = 0; i < resData.HeroList.Count; i++)
                {
                    // TeamPosId is treated as 1-based: a hero at position 3 goes to index 2 of
                    // HeroIDArray and HeroLevelArray; positions with no hero keep whatever
                    // FriendDetailPageInfo starts them with.
                    int posIndex = resData.HeroList[i].TeamPosId;
                    pageInfo.HeroIDArray[posIndex - 1] = resData.HeroList[i].HeroBaseID;
                    pageInfo.HeroLevelArray[posIndex - 1] = resData.HeroList[i].Level;
                }
                poData.Info = pageInfo;
                DQWindowManager.Instance.OpenWindow<UIFriendSimpleDetailPopup>(poData);
            }
        }
        /// <summary>
        /// Publishes the deleted ids under DeleteFriend; an empty FriendIDList still writes an
        /// empty list and casts the event.
        /// </summary>
        static void EMsgToCsfromGsDelFriend(ResFriendDel resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Copying into List<long> puts a standard collection on the blackboard rather than
                // the message's repeated field.
                List<long> friendIDs = new List<long>();
                foreach (var itemID in resData.FriendIDList)
                {
                    friendIDs.Add(itemID);
                }

                GS2CSHandler.BlackBoard.WriteInfo("DeleteFriend", friendIDs);
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateDeleteFriendInfo, "Logic2UI");

            }
        }
        /// <summary>
        /// Answers one incoming request: a refusal publishes only the requester's UserID, an
        /// acceptance publishes a full FriendInfo built the same way as a friend list entry.
        /// </summary>
        static void EMsgToCsfromGsFriendReqFeedback(ResFriendReqFeedback resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //拒绝好友请求
                if (!resData.IsAgree)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("RefuseFriendRequest", resData.FriendData.UserID);
                    MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UICloseRefuseFriendReq, "Logic2UI");
                }
                //接受好友请求
                else
                {
                    FriendBaseInfo baseInfo = new FriendBaseInfo();
                    baseInfo.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.FriendData.UserIconId);
                    baseInfo.FriendID = resData.FriendData.UserID;
                    baseInfo.Name = resData.FriendData.UserName;
                    baseInfo.Level = resData.FriendData.UserLevel;
                    // Same minute conversion as the list handlers: 120 becomes 2.
                    baseInfo.LastLoginMinutes = (int)(resData.FriendData.LastOnlineLeft / 60);

                    FriendInfo friendInfo = new FriendInfo();
                    friendInfo.BaseInfo = baseInfo;
                    friendInfo.HasMeSendToHim = resData.FriendData.IsSend;
                    // Same Status mapping as the friend list: 1 clears both flags, 2 sets
                    // HasHimSendToMe, 3 sets both.
                    if (resData.FriendData.Status == 1)
                    {
                        friendInfo.HasHimSendToMe = false;
                        friendInfo.HasRecieved = false;
                    }
                    else if (resData.FriendData.Status == 2)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = false;
                    }
                    else if (resData.FriendData.Status == 3)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = true;
                    }
                    friendInfo.BaseInfo = baseInfo;
                    GS2CSHandler.BlackBoard.WriteInfo("AcceptFriendRequest", friendInfo);
                    MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateAcceptFriendReq, "Logic2UI");
                }
            }


        }
        /// <summary>
        /// On success shows the Local_CS_JG_56 message and casts UIUpdateAddFriend with no
        /// blackboard payload.
        /// </summary>
        static void EMsgToCsfromGsAddFriend(ResFriendOperation resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //需要更新按钮状态
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_56"));
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateAddFriend, "Logic2UI");
            }
        }
        /// <summary>
        /// Builds FriendBaseInfo entries only, with no ticket flags, and overwrites
        /// FriendRecommendListData with them.
        /// </summary>
        static void EMsgToCsfromGsGetRecommendFriends(ResGetRecommendFriends resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<FriendBaseInfo> recommendList = new List<FriendBaseInfo>();
                foreach (var data in resData.FriendList)
                {
                    FriendBaseInfo baseInfo = new FriendBaseInfo();
                    baseInfo.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(data.UserIconId);
                    baseInfo.FriendID = data.UserID;
                    baseInfo.Name = data.UserName;
                    baseInfo.Level = data.UserLevel;
                    baseInfo.LastLoginMinutes = (int)(data.LastOnlineLeft / 60);
                    recommendList.Add(baseInfo);
                }
                GS2CSHandler.BlackBoard.WriteInfo("FriendRecommendListData", recommendList);
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateFriendRecommendList, "Logic2UI");
            }
        }
        /// <summary>
        /// Same conversion as the recommend handler, written under FriendRequestListData; an empty
        /// reply writes an empty list and still casts the event.
        /// </summary>
        static void EMsgToCsfromGsGetFriendReqPageData(ResGetFriendReqPageData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<FriendBaseInfo> reqFriendList = new List<FriendBaseInfo>();
                foreach (var data in resData.FriendList)
                {
                    FriendBaseInfo baseInfo = new FriendBaseInfo();
                    baseInfo.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(data.UserIconId);
                    baseInfo.FriendID = data.UserID;
                    baseInfo.Name = data.UserName;
                    baseInfo.Level = data.UserLevel;
                    baseInfo.LastLoginMinutes = (int)(data.LastOnlineLeft / 60);
                    reqFriendList.Add(baseInfo);
                }
                GS2CSHandler.BlackBoard.WriteInfo("FriendRequestListData", reqFriendList);
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateFriendReqList, "Logic2UI");
            }
        }
        /// <summary>
        /// Shows the friend list: converts entries, records their count, then either refreshes the
        /// open window through the blackboard or opens a new one with the data.
        /// </summary>
        static void EMsgToCsfromGsGetFriendPageData(ResGetFriendPageData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FriendWindowData winData = new FriendWindowData();
                foreach (var dItem in resData.FriendList)
                {
                    FriendBaseInfo baseInfo = new FriendBaseInfo();
                    baseInfo.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(dItem.UserIconId);
                    baseInfo.FriendID = dItem.UserID;
                    baseInfo.Name = dItem.UserName;
                    baseInfo.Level = dItem.UserLevel;
                    baseInfo.LastLoginMinutes = (int)(dItem.LastOnlineLeft / 60);

                    FriendInfo friendInfo = new FriendInfo();
                    friendInfo.BaseInfo = baseInfo;
                    friendInfo.HasMeSendToHim = dItem.IsSend;
                    if (dItem.Status == 1)
                    {
                        friendInfo.HasHimSendToMe = false;
                        friendInfo.HasRecieved = false;
                    }
                    else if (dItem.Status == 2)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = false;
                    }
                    else if (dItem.Status == 3)
                    {
                        friendInfo.HasHimSendToMe = true;
                        friendInfo.HasRecieved = true;
                    }

                    winData.MyFriendList.Add(friendInfo);
                }
                winData.CurrentTagID = 1;
                // TotalFriendCount is the number of entries in this reply.
                GS2CSHandler.BlackBoard.WriteInt("TotalFriendCount", resData.FriendList.Count);
                //需要更新友情信息
                UIFriendWindow friendWin = DQWindowManager.Instance.GetWindow<UIFriendWindow>();

                // An open window is refreshed through FriendListData and UIOpenMyFriendList; a
                // closed one is opened with winData passed directly, and FriendListData is not
                // written.
                if (friendWin != null && friendWin.IsOpened)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("FriendListData", winData);
                    MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIOpenMyFriendList, "Logic2UI");
                }
                else
                {
                    // StoreSourceID is read once: a nonzero value becomes the window's source and
                    // is then reset to 0, so the next open falls back to 城堡 unless the key is set
                    // again.
                    if (GS2CSHandler.BlackBoard.GetInt("StoreSourceID") != 0)
                    {
                        winData.source = (SourcePageEnum)GS2CSHandler.BlackBoard.GetInt("StoreSourceID");
                        GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", 0);
                    }
                    else
                    {
                        winData.source = SourcePageEnum.城堡;
                    }
                    DQWindowManager.Instance.OpenWindow<UIFriendWindow>(winData);
                }
            }
        }
        /// <summary>
        /// Prepares a friend fight: stores the random seed, both hero lineups and both pets, then
        /// casts UIUpdateFriendFight.
        /// </summary>
        static void EMsgToCsfromGsSelectedFriendEnemy(ResSelecteOneEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInt("FriendFightRandomSeed", resData.RandSeed);
                // Arrays are sized from the list counts, so an empty list gives an empty array
                // rather than null.
                ReplayActorInfo[] oppoHeroes = new ReplayActorInfo[resData.EnemyHeroList.Count];
                ReplayActorInfo[] myHeroes = new ReplayActorInfo[resData.MyHeroList.Count];

                for (int i = 0; i < resData.EnemyHeroList.Count; i++)
                {
                    oppoHeroes[i] = new ReplayActorInfo();
                    // Enemy heroes are loaded with the fixed id myFriend and the enemy tech list;
                    // own heroes use User.Me.UserId and the own tech list.
                    oppoHeroes[i].LoadReplayData(resData.EnemyHeroList[i], "myFriend", resData.EnemyTechList);
                }

                for (int i = 0; i < resData.MyHeroList.Count; i++)
                {
                    myHeroes[i] = new ReplayActorInfo();
                    myHeroes[i].LoadReplayData(resData.MyHeroList[i], User.Me.UserId, resData.MyTechList);
                }
                // Each pet is built with the same id as its side's heroes.
                PetInfo myPetinfo = GS2CSHandler.BuildPet(resData.MyPet, User.Me.UserId);
                GS2CSHandler.BlackBoard.WriteInfo("FriendFightMyPet", myPetinfo);
                PetInfo oppopetinfo = GS2CSHandler.BuildPet(resData.EnemyPet, "myFriend");
                GS2CSHandler.BlackBoard.WriteInfo("FriendFightOppoPets", oppopetinfo);
                GS2CSHandler.BlackBoard.WriteInfo("FriendFightOppoHeroes", oppoHeroes);
                GS2CSHandler.BlackBoard.WriteInfo("FriendFightMyHeroes", myHeroes);
                // Cast only after the seed and all four fight keys are written, so each holds this
                // reply's data.
                MMMessageSystem.Instance.CastEvent((int)EventDefineLogic2UI.UIUpdateFriendFight, "Logic2UI");
            }
        }
    }
}
