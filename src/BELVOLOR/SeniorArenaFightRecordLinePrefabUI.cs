/*
 * Draws one line of the senior arena fight record list, using a single static instance reused for
 * every cell. ReloadContent binds the fields to a cell's transform and keeps that transform as the
 * click target. InitButtonEvents makes a click on the cell request that fight's detail by FightID.
 * Refresh writes the head icon, frame, series score, result, score change, name and elapsed time.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorArenaFightRecordLinePrefabUI : LoopMonoBase
    {
        public static SeniorArenaFightRecordLinePrefabUI Instance = new SeniorArenaFightRecordLinePrefabUI();

        private Image headIcon;

        private Image frame;

        private Image resultIcon;

        private Text resultLabel;

        private Text scoreLabel;

        private Text nameLabel;

        private Text timeLabel;

        private Text scoreDetailLabel;

        private UnityEngine.Transform bg;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            SeniorArenaFightRecordData info = (data[index] as SeniorFightRecordLineLoopData).data;
            // The handler is assigned with '=', so rebinding a reused cell replaces the previous
            // record's click. info is captured for each call, so the click always uses this cell's
            // record rather than whatever the shared instance holds later.
            UIEventListener.Get(bg.gameObject).OnClick = delegate
            {
                CS2GSHandler.ReqGetSeniorArenaFightRecordDetail(info.FightID);
            };
        }

        public override void ReloadContent(UnityEngine.Transform transform)
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            resultIcon = UIUtil.FindComponent<Image>(transform, "resultIcon");
            resultLabel = UIUtil.FindComponent<Text>(transform, "resultIcon/resultText");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            timeLabel = UIUtil.FindComponent<Text>(transform, "timeLabel");
            frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            scoreDetailLabel = UIUtil.FindComponent<Text>(transform, "scoreDetailLabel");
            // The whole cell is the click target used by InitButtonEvents, so ReloadContent must
            // run before it.
            bg = transform;
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            SeniorFightRecordLineLoopData seniorFightRecordLineLoopData = data as SeniorFightRecordLineLoopData;
            headIcon.sprite = UIUtil.GetHeadIconSprite(seniorFightRecordLineLoopData.data.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(seniorFightRecordLineLoopData.data.pdData.HeadFrameId);
            // Shows wins against the remainder of three games; for example, MyWinningScore 2 gives
            // '2 : 1'.
            scoreDetailLabel.text = $"{seniorFightRecordLineLoopData.data.MyWinningScore} : {3 - seniorFightRecordLineLoopData.data.MyWinningScore}";
            if (seniorFightRecordLineLoopData.data.IsMeWin)
            {
                resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_1");
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_27");
            }
            else
            {
                resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_2");
                resultLabel.text = LocalizationHelper.FormatString("Local_CS_JG_28");
            }
            scoreLabel.text = seniorFightRecordLineLoopData.data.ScoreDelta.ToString();
            // Only a positive change is shown green; a change of zero or less is shown red.
            if (seniorFightRecordLineLoopData.data.ScoreDelta > 0)
            {
                scoreLabel.transform.GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.Green;
            }
            else
            {
                scoreLabel.transform.GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.Red;
            }
            nameLabel.text = seniorFightRecordLineLoopData.data.Name;
            // The thresholds use '>', so exactly 86400 seconds falls to the hour branch as 24
            // hours 0 minutes, and exactly 3600 shows as 60 minutes.
            if (seniorFightRecordLineLoopData.data.SecondAgo > 86400)
            {
                // For example, 90000 seconds gives 1 day; the remaining hours are dropped.
                int days = seniorFightRecordLineLoopData.data.SecondAgo / 86400;
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31", days);
            }
            else if (seniorFightRecordLineLoopData.data.SecondAgo > 3600)
            {
                // For example, 7380 seconds gives 2 hours and (7380 % 3600) / 60 = 3 minutes.
                int hours = seniorFightRecordLineLoopData.data.SecondAgo / 3600;
                int minutes = seniorFightRecordLineLoopData.data.SecondAgo % 3600 / 60;
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30", hours, minutes);
            }
            else
            {
                int minutes = seniorFightRecordLineLoopData.data.SecondAgo / 60;
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_29", minutes);
            }
        }
    }
}
