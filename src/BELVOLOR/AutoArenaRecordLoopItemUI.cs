/*
 * Fills one row of a scrolling list of auto-arena match records and wires its two buttons.
 * ReloadContent binds the row's child components by path. Refresh and InitButtonEvents read the
 * record from an AutoArenaRecordLineLoopData and depend on those fields, which are set nowhere
 * else, so ReloadContent must run first on a row.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class AutoArenaRecordLoopItemUI : LoopMonoBase
    {
        Image resultIcon;
        Image headIcon;
        Image frame;
        Button shareButton;
        Button replayButton;

        Text nameLabel;           
        Text roundLabel;
        Text resultLabel;

        /// <summary>
        /// This is one static instance. Every ReloadContent call overwrites its component fields,
        /// so they point at the most recently bound row.
        /// </summary>
        public static AutoArenaRecordLoopItemUI Instance = new AutoArenaRecordLoopItemUI();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The 'as' cast gives null for any other data type, and the .data access then throws.
            // The record is captured by both click closures, so a click acts on the record that
            // was current when the handlers were set.
            AutoArenaRecordData info = (data[index] as AutoArenaRecordLineLoopData).data;

            // OnClick is assigned rather than added to, so rebinding a recycled row replaces its
            // old handlers instead of stacking them. The replay request sends the record ID and
            // the fixed value 5.
            UIEventListener.Get(replayButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqPlayAutoArenaReplay(info.RecordID, 5);
            };

            UIEventListener.Get(shareButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // The share popup combines the local user's name with the record's enemy name and
                // ID, and tags the source as ReplayShareSource.比武.
                ReplaySharePopupData replaySharePopupData = new ReplaySharePopupData();
                replaySharePopupData.replayInfo.myName = User.Me.UserName;
                replaySharePopupData.replayInfo.enemyName = info.EnemyName;
                replaySharePopupData.replayInfo.replayID = info.RecordID;
                replaySharePopupData.replayInfo.SourceType = ReplayShareSource.比武;
                // Both room keys are passed as bare prefixes with nothing appended here.
                replaySharePopupData.worldRoomKey = "WorldChatRoom:";
                replaySharePopupData.guildRoomKey = "GuildChatRoom:";
                DQWindowManager.Instance.OpenWindow<UIReplaySharePopup>(replaySharePopupData);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            resultIcon = UIUtil.FindComponent<Image>(transform, "resultIcon");
            headIcon = UIUtil.FindComponent<Image>(transform, "user/iconMask/myHeadIcon");
            frame = UIUtil.FindComponent<Image>(transform, "user/frame");
            shareButton = UIUtil.FindComponent<Button>(transform, "shareButton");
            replayButton = UIUtil.FindComponent<Button>(transform, "replayButton");
            nameLabel = UIUtil.FindComponent<Text>(transform, "user/myNameLabel");
            roundLabel = UIUtil.FindComponent<Text>(transform, "user/stageLabel");
            resultLabel = UIUtil.FindComponent<Text>(transform, "resultIcon/resultText");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            AutoArenaRecordData thisData = (data as AutoArenaRecordLineLoopData).data;
            // The avatar and frame come from the enemy's data, not the local user's.
            headIcon.sprite = UIUtil.GetHeadIconSprite(thisData.EnemyPDData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(thisData.EnemyPDData.HeadFrameId);

            // IsMeWin picks one of two sprite and text pairs for the result badge.
            if (thisData.IsMeWin)
            {
                resultIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_result_1"); 
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_27");
            }
            else
            {
                resultIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_result_2");
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_28");
            }
            nameLabel.text = thisData.EnemyName;
            // Rounds 2 and 4 each get their own fixed string. Any other value is formatted into
            // Local_CS_JG_193; for example, Round 3 becomes that string with 3 inserted.
            if (thisData.Round == 2)
            {
                roundLabel.text = LocalizationHelper.FormatString("Local_CS_JG_198");
            }
            else if (thisData.Round == 4)
            {
                roundLabel.text = LocalizationHelper.FormatString("Local_CS_JG_199");
            }
            else
            {
                roundLabel.text = LocalizationHelper.FormatString("Local_CS_JG_193", thisData.Round);
            }
        }
    }
}
