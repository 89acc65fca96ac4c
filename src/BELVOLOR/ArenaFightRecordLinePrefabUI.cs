/*
 * Defines one arena fight-history entry, a comparer that orders entries by age, and the row view
 * that shows them. A single shared row instance is bound to each row's transform by ReloadContent,
 * wired by InitButtonEvents and filled by Refresh. Refresh picks a win or loss icon and text,
 * colors the score change, and turns the entry's age in seconds into a localized day,
 * hour-and-minute or minute string. The replay button requests the stored fight from the server,
 * and the share button opens the share popup with both names and the fight ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// SecondAgo is how long ago the fight happened, in seconds; FightID is what both the replay
    /// request and the share popup send.
    /// </summary>
    public class ArenaFightRecordData
    {

        public PersonalDisplayData pdData;
        public string Name;
        public int SecondAgo;
        public bool IsMeWin;
        public int ScoreDelta;
        public int FightID;
    }

    /// <summary>
    /// Sorts nulls first, then by ascending SecondAgo, so the newest fights come first.
    /// </summary>
    public class ArenaFightRecordComparer : IComparer<ArenaFightRecordData>
    {
        public int Compare(ArenaFightRecordData x, ArenaFightRecordData y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }

            return x.SecondAgo.CompareTo(y.SecondAgo);
        }
    }
    public class ArenaFightRecordLinePrefabUI : LoopMonoBase
    {
        public static ArenaFightRecordLinePrefabUI Instance = new ArenaFightRecordLinePrefabUI();

        private Image headIcon;       
        private Image frame;
        private Image resultIcon;
        private Text resultLabel;
        private Text scoreLabel;
        private Text nameLabel;
        private Text timeLabel;
        private Button replayButton;
        private Button shareButton;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The entry is captured per row so each click handler works on its own fight and not
            // on whichever row was bound last.
            var info = (data[index] as FightRecordLineLoopData).data;
            UIEventListener.Get(replayButton.gameObject).OnClick = (p_go, p_ped) =>
            {
                // Asks the server for the replay of this fight, passing its ID with a fixed second
                // argument of 1.
                CS2GSHandler.ReqArenaReplays(info.FightID, 1);
            };
            UIEventListener.Get(shareButton.gameObject).OnClick = (p_go, p_ped) =>
            {
                // Builds the share popup data from the local user's name, the opponent's name and
                // the fight ID, tagged with the arena source type.
                ReplaySharePopupData Data = new ReplaySharePopupData();
                Data.replayInfo.myName = User.Me.UserName;
                Data.replayInfo.enemyName = info.Name;
                Data.replayInfo.replayID = info.FightID;
                Data.replayInfo.SourceType = ReplayShareSource.竞技场;

                // Both room keys are passed as bare prefixes with nothing appended.
                Data.worldRoomKey = "WorldChatRoom:";
                Data.guildRoomKey = "GuildChatRoom:";

                DQWindowManager.Instance.OpenWindow<UIReplaySharePopup>(Data);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            resultIcon = UIUtil.FindComponent<Image>(transform, "resultIcon");
            resultLabel = UIUtil.FindComponent<Text>(transform, "resultIcon/resultText");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            timeLabel = UIUtil.FindComponent<Text>(transform, "timeLabel");
            replayButton = UIUtil.FindComponent<Button>(transform, "replayButton");
            frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            shareButton = UIUtil.FindComponent<Button>(transform, "shareButton");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            FightRecordLineLoopData newData = (data as FightRecordLineLoopData);
            headIcon.sprite = UIUtil.GetHeadIconSprite(newData.data.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(newData.data.pdData.HeadFrameId);
            // The win flag alone decides both the result icon and the result text.
            if (newData.data.IsMeWin)
            {
                resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_1");
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_27");
            }
            else
            {
                resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_2");
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_28");
            }
            scoreLabel.text = newData.data.ScoreDelta.ToString();
            // Only a positive change is green; zero and negative changes are both red.
            if(newData.data.ScoreDelta > 0)
            {
               scoreLabel.transform.GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.green_01;
            }
            else
            {
                scoreLabel.transform.GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.red_01;
            }
            nameLabel.text = newData.data.Name;
            int day;
            // Above one day only whole days are shown: 90000 seconds gives 1 day. Exactly 86400 is
            // not above the limit and falls through to the hour branch as 24 hours 0 minutes.
            if (newData.data.SecondAgo > 86400)
            {
                day = (newData.data.SecondAgo / 86400);
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31", day);
                return;
            }
            int hour, min;
            // 7300 seconds gives 2 hours and (7300 % 3600) / 60 = 1 minute.
            if (newData.data.SecondAgo > 3600)
            {
                hour = (newData.data.SecondAgo / 3600);
                min = (newData.data.SecondAgo % 3600) / 60;
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30", hour, min);
                return;
            }
            // Under an hour only whole minutes remain, so anything below 60 seconds shows 0
            // minutes.
            min = (newData.data.SecondAgo) / 60;
            timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_29", min);
        }
    }
}
