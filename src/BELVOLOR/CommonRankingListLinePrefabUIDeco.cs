/*
 * Fills a single ranking row that initialises itself, as a standalone counterpart to the loop row.
 * The first RefreshUI call caches child components by path and binds a click on the row root;
 * later calls only repaint. The click handler reads the data field that RefreshUI keeps, so it
 * requests details for the most recently shown user. Rank display follows the same rules as the
 * loop row: medal sprites for 1 to 3, the unranked label for -1, and a number otherwise, with
 * 1000+ above 999. SetYellow swaps the row root's own sprite.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class CommonRankingListLinePrefabUIDeco : DecorateMono
    {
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

        private Image _pbIcon;       // Privilege Badge Icon
        private Image _pbIconLevel;  // Privilege Badge Icon level（相当于土曜秘典的星级）

        /// <summary>
        /// Holds the last non-null data passed to RefreshUI. The click handler reads it at click
        /// time rather than capturing it when the handler is bound.
        /// </summary>
        private CommonRankLineData thisRankData;

        /// <summary>
        /// Raised by init so component lookup and click binding happen once per instance.
        /// </summary>
        private bool _isInit = false;

        private void init()
        {
            LoadContent();
            _isInit = true;

            // The click target is the row root itself, whereas the loop row listens on the name
            // label's parent.
            UIEventListener.Get(gameObject).OnClick = (a, data) =>
            {
                // An empty user id sends neither the blackboard write nor the detail request.
                if (thisRankData.UserID == "")
                {
                    return;
                }

                GS2CSHandler.BlackBoard.WriteInfo("SimpleDetailWindowStatus", false);
                CS2GSHandler.ReqRankUserDetail(thisRankData.UserID);
            };
        }

        void LoadContent()
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            headFrame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            rankIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
            rankLabel = UIUtil.FindComponent<Text>(transform, "posLabel");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
            guildNameLabel = UIUtil.FindComponent<Text>(transform, "guildNameLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            scoreInfoLabel = UIUtil.FindComponent<Text>(transform, "staticText/text3");
            noLabel = UIUtil.FindComponent<Text>(transform, "noLabel");

            _pbIcon = UIUtil.FindComponent<Image>(transform, "frame/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(transform, "frame/pbIcon/iconLevel");
        }

        public void RefreshUI(CommonRankLineData data)
        {
            // Lazy init lets callers refresh without a separate setup call. RefreshUI is the only
            // method here that triggers it.
            if (!_isInit)
            {
                init();
            }

            // A null argument still initialises the row but leaves the previous contents and
            // stored data unchanged.
            if (data != null)
            {
                thisRankData = data;
                headIcon.sprite = UIUtil.GetHeadIconSprite(data.userPD.HeadIconId);
                headFrame.sprite = UIUtil.GetHeroHeadFrameSprite(data.userPD.HeadFrameId);

                // A badge id of zero or less hides the badge and, with it, its child level image.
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
                
                // Every branch leaves exactly one of the medal icon, the number label and the
                // unranked label active.
                switch (data.Rank)
                {
                    case 1:
                        noLabel.gameObject.SetActive(false);
                        rankIcon.gameObject.SetActive(true);
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
                        rankLabel.gameObject.SetActive(false);
                        break;
                    case 2:
                        noLabel.gameObject.SetActive(false);
                        rankIcon.gameObject.SetActive(true);
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
                        rankLabel.gameObject.SetActive(false);
                        break;
                    case 3:
                        noLabel.gameObject.SetActive(false);
                        rankIcon.gameObject.SetActive(true);
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
                        rankLabel.gameObject.SetActive(false);
                        break;
                    case -1:
                        rankIcon.gameObject.SetActive(false);
                        rankLabel.gameObject.SetActive(false);
                        noLabel.gameObject.SetActive(true);
                        break;
                    default:
                        noLabel.gameObject.SetActive(false);
                        rankIcon.gameObject.SetActive(false);
                        rankLabel.gameObject.SetActive(true);
                        // For example, rank 1000 shows 1000+ and rank 999 shows 999.
                        if (data.Rank > 999)
                        {
                            rankLabel.text = "1000+";
                        }
                        else
                        {
                            rankLabel.text = data.Rank.ToString();
                        }
                        
                        break;
                }

                nameLabel.text = data.Name;
                levelLabel.text = data.Level.ToString();
                powerLabel.text = data.Power.ToString();
                guildNameLabel.text = data.GuildName;
                scoreLabel.text = data.Score.ToString();
                scoreInfoLabel.text = data.StaticText;
            }
        }

        /// <summary>
        /// Replaces the sprite of the Image on the row root, which must carry one. This class has
        /// no method that restores the earlier sprite.
        /// </summary>
        public void SetYellow()
        {
            transform.GetComponent<Image>().sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_14_2");
        }
    }
}
