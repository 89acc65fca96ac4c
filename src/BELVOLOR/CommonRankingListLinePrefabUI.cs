/*
 * Fills one recycled row of a looping ranking list from the CommonRankLineData wrapped in a
 * RankingListLoopData. ReloadContent caches the row's child components by path. It must run before
 * Refresh or InitButtonEvents, because both read those cached fields. Refresh picks a medal sprite
 * for ranks 1 to 3, the unranked label for -1, or a numeric label otherwise, then copies the
 * remaining fields into text. InitButtonEvents binds a click on the name label's parent that
 * requests the clicked player's details from the server.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class CommonRankingListLinePrefabUI : LoopMonoBase
    {
        public static CommonRankingListLinePrefabUI Instance = new CommonRankingListLinePrefabUI();

        private Image headIcon;
        private Image headFrame;
        private Image rankIcon;

        private Text rankLabel;
        private Text nameLabel;
        private Text levelLabel;
        private Text powerLabel;
        private Text guildNameLabel;
        private Text scoreLabel;
        private Text scoreInfoLabel;
        private Text noLabel;

        private Image _pbIcon;       // Privilege Badge Icon，土曜秘典
        private Image _pbIconLevel;  // Privilege Badge Icon level（相当于土曜秘典的星级）

        /// <summary>
        /// The handler is assigned, not added. A later call for the same row therefore replaces the
        /// earlier one, and the closure keeps the row data captured at the time of that call.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            RankingListLoopData d = data[index] as RankingListLoopData;
            CommonRankLineData thisRankData = d.data;

            UIEventListener.Get(nameLabel.transform.parent.gameObject).OnClick = (a, eventData) =>
            {
                // Rows with an empty user id swallow the click, so no blackboard write or detail
                // request happens for them.
                if (thisRankData.UserID == "")
                {
                    return;
                }
                GS2CSHandler.BlackBoard.WriteInfo("SimpleDetailWindowStatus", false);
                CS2GSHandler.ReqRankUserDetail(thisRankData.UserID);
            };
        }


        /// <summary>
        /// Paths are relative to the row root. The badge level image is a child of the badge icon,
        /// so deactivating the badge in Refresh also hides its level.
        /// </summary>
        public override void ReloadContent(Transform transform)
        {
            this.headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            this.headFrame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            this.rankIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
            this.rankLabel = UIUtil.FindComponent<Text>(transform, "posLabel");
            this.nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            this.levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
            this.powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
            this.guildNameLabel = UIUtil.FindComponent<Text>(transform, "guildNameLabel");
            this.scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            this.scoreInfoLabel = UIUtil.FindComponent<Text>(transform, "staticText/text3");
            this.noLabel = UIUtil.FindComponent<Text>(transform, "noLabel");

            this._pbIcon = UIUtil.FindComponent<Image>(transform, "frame/pbIcon");
            this._pbIconLevel = UIUtil.FindComponent<Image>(transform, "frame/pbIcon/iconLevel");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var d = data as RankingListLoopData;
            CommonRankLineData thisRankData = d.data;

            // Head icon and frame are set for every rank, including the unranked -1 case.
            this.headIcon.sprite = UIUtil.GetHeadIconSprite(thisRankData.userPD.HeadIconId);
            this.headFrame.sprite = UIUtil.GetHeroHeadFrameSprite(thisRankData.userPD.HeadFrameId);

            // Every branch leaves exactly one of the medal icon, the number label and the unranked
            // label active. Rows are recycled, so otherwise the previous row's visibility could
            // remain.
            switch (thisRankData.Rank)
            {
                // Ranks 1 to 3 show the sprites 1_number_1_1 to 1_number_1_3 from the Common group
                // instead of text.
                case 1:
                    noLabel.gameObject.SetActive(false);
                    this.rankIcon.gameObject.SetActive(true);
                    this.rankIcon.sprite =
                        MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
                    this.rankLabel.gameObject.SetActive(false);
                    break;
                case 2:
                    noLabel.gameObject.SetActive(false);
                    this.rankIcon.gameObject.SetActive(true);
                    this.rankIcon.sprite =
                        MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
                    this.rankLabel.gameObject.SetActive(false);
                    break;
                case 3:
                    noLabel.gameObject.SetActive(false);
                    this.rankIcon.gameObject.SetActive(true);
                    this.rankIcon.sprite =
                        MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
                    this.rankLabel.gameObject.SetActive(false);
                    break;
                case -1:
                    this.rankIcon.gameObject.SetActive(false);
                    this.rankLabel.gameObject.SetActive(false);
                    noLabel.gameObject.SetActive(true);
                    break;
                // Any other value, including 0 or a negative other than -1, is shown as text. For
                // example, rank 0 shows "0" and rank -5 shows "-5".
                default:
                    noLabel.gameObject.SetActive(false);
                    this.rankIcon.gameObject.SetActive(false);
                    this.rankLabel.gameObject.SetActive(true);

                    // Ranks above 999 collapse to one label: 1000 and 25000 both show 1000+, while
                    // 999 shows 999.
                    if (d.data.Rank > 999)
                    {
                        this.rankLabel.text = ("1000+");
                    }
                    else
                    {
                        this.rankLabel.text = (d.data.Rank.ToString());
                    }

                    break;
            }

            this.nameLabel.text = thisRankData.Name;
            this.levelLabel.text = thisRankData.Level.ToString();
            // Power and Score are doubles formatted with default ToString in the current culture,
            // so 1234.5 shows with a decimal part and 1234 shows without one.
            this.powerLabel.text = thisRankData.Power.ToString();
            this.guildNameLabel.text = thisRankData.GuildName;
            this.scoreLabel.text = thisRankData.Score.ToString();
            this.scoreInfoLabel.text = thisRankData.StaticText;

            // A badge id of zero or less hides the badge. Otherwise both badge sprites are derived
            // from the whole display data, not from the id alone.
            if (thisRankData.userPD.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
            }
            else
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(thisRankData.userPD);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(thisRankData.userPD);
            }
        }
    }
}
