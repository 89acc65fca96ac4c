/*
 * Plain data holders for a chat window. The window state keeps the current room key, a text-input
 * flag that starts as true, separate line and loop-data lists for world, guild and recruit chat,
 * and the room list. ChatLineData describes one message, including optional voice, replay-share
 * and hero-share payloads, and carries a comparer for ordering messages by send time. No type here
 * has logic beyond that comparer.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using System;
using MMLib;
using MMLib.UI;
using Debug = UnityEngine.Debug;

namespace BELVOLOR
{
    public class ChatWindowData : UIBaseData
    {
        public String CurrentRoomKey;
        public bool isTextInputMode = true;
        public List<ChatLineData> WorldChatLineList = new List<ChatLineData>();
        public List<ChatLineData> GuildChatLineList = new List<ChatLineData>();
        public List<ChatLineData> RecruitLineList = new List<ChatLineData>();
        public List<ChatLineLoopData> WorldChatLoopList = new List<ChatLineLoopData>();
        public List<ChatLineLoopData> GuildChatLoopList = new List<ChatLineLoopData>();
        public List<RecruitChatLineLoopData> RecruitChatLoopList = new List<RecruitChatLineLoopData>();
        public List<ChatRoomInfo> ChatRoomList=new List<ChatRoomInfo>();
    }

    public class ChatLineData
    {
        /// <summary>
        /// Orders lines by SendTime ascending, for use with List.Sort or similar. A null line sorts
        /// before any non-null line, and two nulls compare equal. Example: a line sent at 10:00
        /// compares less than one sent at 10:05, so it comes first.
        /// </summary>
        public class timeComparer : IComparer<ChatLineData>
        {
            public int Compare(ChatLineData x, ChatLineData y)
            {
                if (x == null && y == null)
                    return 0;

                if (x == null)
                    return -1;

                if (y == null)
                    return 1;

                return x.SendTime.CompareTo(y.SendTime);
            }
        }

        public string SenderName;
        public string SenderDistrictLabel;
        public PersonalDisplayData senderPD;
        public string SenderUserID;
        public DateTime SendTime;
        public string Content;
        public ChatLineTypeEnum ChatType;
        //消息发送者在战盟聊天是战盟id,在世界聊天是0
        public long BelongGuildID;
        //语音信息的fileID
        public string FileID;
        //语音信息的长度
        public int VoiceMsgLength;
        public int ChatLineRecentID;
        //分享战报信息
        public ReplayShareInfo replayInfo;
        //分享英雄id列表
        public int[] HeroIDArray = new int[5];
        //分享英雄等级列表
        public int[] HeroLevelArray = new int[5] ;
    }

    public class ReplayShareInfo 
    {
        public string shareText;
        public string myName;
        public string enemyName;
        public int replayID;
        public ReplayShareSource SourceType;
    }

    public class ChatRoomInfo
    {
        public string RoomKey;
        public string RoomName;
    }
}
