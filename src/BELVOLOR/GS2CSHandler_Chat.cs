/*
 * Turns chat replies and broadcasts from the game server into client data and passes that data to
 * the UI. HandleMessage parses the raw bytes with the protobuf parser that matches the id, then
 * calls one private handler; it ignores ids it doesn't list. Most handlers check the request
 * status first. Each then either opens a window with setup data, or writes values to the shared
 * GS2CSHandler.BlackBoard under fixed keys and casts a Logic2UI or NewLogic2UI event, so the
 * listener reads those keys after the event fires. Broadcast lines are converted with no status
 * check.
 */
using System.Collections.Generic;
using Gamelogic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    class GS2CSHandler_Chat
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MessageId
        {
            /// <summary>
            /// Each member reuses the server's numeric id, so the switch below can compare the raw
            /// int directly.
            /// </summary>
            ResEnterRoom = (int)Gamelogic.MsgId.EMsgToCsfromGsEnterRoom,
            ResSendChatMsg = (int)Gamelogic.MsgId.EMsgToCsfromGsSendChatMsg,
            NotifyChatMsg = (int)Gamelogic.MsgId.EMsgToCsfromGsBroadcastChatMsg,
            ResGetRoomList = (int)Gamelogic.MsgId.EMsgToCsfromGsGetRoomList,
            ResGuildSearchData = (int)Gamelogic.MsgId.EMsgToCsfromGsGuildSearchData,
            ResChatRecentId = (int)Gamelogic.MsgId.EMsgToCsfromGsChatRecentId,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum MsgLogicId
        {
            /// <summary>
            /// These values come from two different UI tables, and the channel name passed to
            /// CastEvent matches the table: Logic2UI for the first two and NewLogic2UI for
            /// ChatIDSave.
            /// </summary>
            UIChatItemRefreshNewChatLine = (int)CS_Logic2UI.MsgId.NEW_CHATLINEDATA,
            UIChatLoginSaveCache = (int)CS_Logic2UI.MsgId.NEW_CHATROOMCACHE,
            ChatIDSave = (int)CS_NewLogic2UI.MsgId.NEW_CHAT_REDDOT,
        }

        /// <summary>
        /// Each case parses only its own payload, so bytes for an unknown id are never parsed. A
        /// malformed payload for a known id makes ParseFrom throw before any handler runs.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MessageId.ResEnterRoom:
                    EMsgToCsfromGsEnterRoom(ResEnterRoom.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResSendChatMsg:
                    EMsgToCsfromGsSendChatMsg(ResSendChatMsg.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.NotifyChatMsg:
                    EMsgToCsfromGsBroadcastChatMsg(NotifyChatMsg.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResGetRoomList:
                    EMsgToCsfromGsGetRoomList(ResGetRoomList.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResGuildSearchData:
                    EMsgToCsfromGsGuildSearchData(ResGuildSearchData.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResChatRecentId:
                    EMsgToGsfromCsChatRecentId(ResChatRecentId.Parser.ParseFrom(msgData));
                    break;
            }
        }

        /// <summary>
        /// Turns each room title into a ChatRoomInfo and opens the chat window with the full list.
        /// </summary>
        private static void EMsgToCsfromGsGetRoomList(ResGetRoomList resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                ChatWindowData setupData = new ChatWindowData();
                List<ChatRoomInfo> roomList = new List<ChatRoomInfo>();
                foreach (var room in resData.RoomTitleList)
                {
                    ChatRoomInfo roomInfo = new ChatRoomInfo();
                    roomInfo.RoomKey = room.RoomKey;
                    roomInfo.RoomName = room.RoomName;
                    roomList.Add(roomInfo);
                }

                setupData.ChatRoomList = roomList;
                // Makes the first room returned the current one; an empty RoomTitleList makes this
                // index throw, and then no window opens.
                setupData.CurrentRoomKey = setupData.ChatRoomList[0].RoomKey;
                DQWindowManager.Instance.OpenWindow<UIChatWindow>(setupData);
            }
        }

        /// <summary>
        /// Converts one pushed chat line into ChatLineData, stores it under NewChatLineData and
        /// raises the refresh event. The per-line field mapping is repeated for each cached line in
        /// EMsgToCsfromGsEnterRoom, so a change to one should be mirrored in the other.
        /// </summary>
        private static void EMsgToCsfromGsBroadcastChatMsg(NotifyChatMsg resData)
        {
            ChatLineData newChatLine = new ChatLineData();
            newChatLine.SenderName = resData.ChatLineData.SenderName;
            // The district id is stored as its decimal text for display, e.g. 12 becomes "12".
            newChatLine.SenderDistrictLabel = resData.ChatLineData.DistrictId.ToString();
            newChatLine.SenderUserID = resData.ChatLineData.SenderUserID;
            // SenderIconID carries JSON that is deserialized into PersonalDisplayData, not a plain
            // numeric id.
            newChatLine.senderPD = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.ChatLineData.SenderIconID);
            newChatLine.SendTime = UIUtil.GetTime(resData.ChatLineData.SendTime.ToString());
            newChatLine.Content = resData.ChatLineData.Content;
            newChatLine.ChatType = (ChatLineTypeEnum)resData.ChatLineData.ChatType;
            // For lines of type ChatLineTypeEnum.录像, Content holds the JSON of a ReplayShareInfo.
            // After that JSON is parsed, Content is replaced by the fixed marker "<replay>".
            if (resData.ChatLineData.ChatType == (int)ChatLineTypeEnum.录像)
            {
                newChatLine.replayInfo = MMJsonHelper.Deserialize<ReplayShareInfo>(resData.ChatLineData.Content);
                newChatLine.Content = "<replay>";
            }

            newChatLine.BelongGuildID = resData.ChatLineData.BelongGuildID; //聊天所在公会的ID
            // The recent id comes from the message envelope, not from the line; lines loaded on
            // room entry get no ChatLineRecentID.
            newChatLine.ChatLineRecentID = resData.ChatLineId;
            // FileID is written only for a non-null value, so otherwise ChatLineData keeps its own
            // initial value.
            if (resData.ChatLineData.FileId != null)
            {
                newChatLine.FileID = resData.ChatLineData.FileId;
            }
            newChatLine.VoiceMsgLength = resData.ChatLineData.VoiceMsgLength;

            // TeamPosId is 1-based, so position 3 fills index 2 of both arrays. Positions below 1
            // or beyond either array's length are skipped, and those slots keep their initial
            // values.
            for (int i = 0; i < resData.ChatLineData.HeroList.Count; i++)
            {
                int heroIndex = resData.ChatLineData.HeroList[i].TeamPosId;
                if (heroIndex < 1 || heroIndex > newChatLine.HeroIDArray.Length || heroIndex > newChatLine.HeroLevelArray.Length)
                    continue;
                newChatLine.HeroIDArray[heroIndex - 1] = resData.ChatLineData.HeroList[i].HeroBaseID;
                newChatLine.HeroLevelArray[heroIndex - 1] = resData.ChatLineData.HeroList[i].Level;
            }

            // The refresh event carries no payload, so the listener has to read the line back from
            // this key; that is why the write comes before the cast.
            GS2CSHandler.BlackBoard.WriteInfo("NewChatLineData", newChatLine);

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgLogicId.UIChatItemRefreshNewChatLine, "Logic2UI");
        }

        /// <summary>
        /// Only runs the status check; nothing is stored or opened here.
        /// </summary>
        private static void EMsgToCsfromGsSendChatMsg(ResSendChatMsg resData)
        {
            GS2CSHandler.CheckSuccess(resData.ReqStatus);
        }

        /// <summary>
        /// On room entry, converts the whole cached history with the same mapping used for
        /// broadcast lines. It then stores the list, the room key and three recent ids on the
        /// blackboard before raising the cache event.
        /// </summary>
        private static void EMsgToCsfromGsEnterRoom(ResEnterRoom resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<ChatLineData> initChatCache = new List<ChatLineData>();
                foreach (var line in resData.ChatLineData)
                {
                    ChatLineData newChatLine = new ChatLineData();
                    newChatLine.SenderName = line.SenderName;
                    newChatLine.SenderDistrictLabel = line.DistrictId.ToString();
                    //聊天ID
                    newChatLine.SenderUserID = line.SenderUserID;
                    //发送者头像
                    newChatLine.senderPD = MMJsonHelper.Deserialize<PersonalDisplayData>(line.SenderIconID);

                    newChatLine.SendTime = UIUtil.GetTime(line.SendTime.ToString());
                    newChatLine.Content = line.Content;
                    newChatLine.ChatType = (ChatLineTypeEnum)line.ChatType;
                    if (line.ChatType == (int)ChatLineTypeEnum.录像)
                    {
                        newChatLine.replayInfo = MMJsonHelper.Deserialize<ReplayShareInfo>(line.Content);
                        newChatLine.Content = "<replay>";
                    }

                    newChatLine.BelongGuildID = line.BelongGuildID;
                    if (line.FileId != null)
                    {
                        newChatLine.FileID = line.FileId;
                    }

                    newChatLine.VoiceMsgLength = line.VoiceMsgLength;

                    //解析英雄数据
                    for (int i = 0; i < line.HeroList.Count; i++)
                    {
                        int heroIndex = line.HeroList[i].TeamPosId;
                        if (heroIndex < 1 || heroIndex > newChatLine.HeroIDArray.Length || heroIndex > newChatLine.HeroLevelArray.Length)
                            continue;
                        newChatLine.HeroIDArray[heroIndex - 1] = line.HeroList[i].HeroBaseID;
                        newChatLine.HeroLevelArray[heroIndex - 1] = line.HeroList[i].Level;
                    }

                    initChatCache.Add(newChatLine);
                }

                // Copies exactly the first three recent ids. The reply needs at least three,
                // because indexing past the end of a repeated field throws.
                int[] ids = new int[3];
                ids[0] = resData.ChatLineId[0];
                ids[1] = resData.ChatLineId[1];
                ids[2] = resData.ChatLineId[2];

                // All three keys are written before the event is cast, so the listener sees the
                // ids, lines and room key from the same reply.
                GS2CSHandler.BlackBoard.WriteInfo("NewChatCacheRecentIDArray", ids);
                GS2CSHandler.BlackBoard.WriteInfo("NewChatCache", initChatCache);
                GS2CSHandler.BlackBoard.WriteInfo("NewRoomCache", resData.RoomKey);

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgLogicId.UIChatLoginSaveCache, "Logic2UI");
            }
        }
        /// <summary>
        /// Fills the guild detail popup from the searched guild's display data and opens it.
        /// </summary>
        private static void EMsgToCsfromGsGuildSearchData(ResGuildSearchData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GuildSimpleDetailPopupData setupData = new GuildSimpleDetailPopupData();
                setupData.GuildDes = resData.GuildDes;
                // Writes into the GuildData object that the setup data already holds; no new one
                // is created here.
                setupData.GuildData.GuildIconID = resData.GuildShowData.IconId;
                setupData.GuildData.GuildID = resData.GuildShowData.GuildId;
                setupData.GuildData.GuildName = resData.GuildShowData.Name;
                setupData.GuildData.GuildCurrentMember = resData.GuildShowData.CurMember;
                setupData.GuildData.GuildMaxMember = resData.GuildShowData.MaxMember;
                setupData.GuildData.GuildTotalPower = resData.GuildShowData.TotalPower;
                setupData.GuildData.GuildOrder = resData.GuildShowData.Order;
                setupData.GuildData.GuildLevel = resData.GuildShowData.Level;
                setupData.GuildData.GuildEnterType = (GuildEnterTypeEnum)resData.GuildShowData.GuildJoinType;
                // The join limit is divided by 10000 before display, e.g. 250000 becomes 25.
                setupData.GuildData.GuildNeedPower = resData.GuildShowData.GuildJoinLimit / 10000;
                DQWindowManager.Instance.OpenWindow<UIGuildSimpleDetailPopup>(setupData);
            }
        }

        /// <summary>
        /// Stores the three latest chat ids under ChatIDNewComing and raises the red-dot event on
        /// the NewLogic2UI channel. Like room entry, it reads exactly the first three ids.
        /// </summary>
        private static void EMsgToGsfromCsChatRecentId(ResChatRecentId resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                int[] ids = new int[3];
                ids[0] = resData.ChatLineId[0];
                ids[1] = resData.ChatLineId[1];
                ids[2] = resData.ChatLineId[2];
                GS2CSHandler.BlackBoard.WriteInfo("ChatIDNewComing", ids);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgLogicId.ChatIDSave, "NewLogic2UI");
            }
        }
    }
}
