/*
 * Shows one guild row in the season ranking that is set up in place, not through the loop scroll.
 * RefreshUI finds the child controls on first use, hides the row when given null, and otherwise
 * picks how the rank is shown before filling the guild icon, name, score and district.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    // 单个公会积分排名条目的脚本
    class GuildBattleSeasonRankItemDeco : DecorateMono
    {
        private Image rankIcon;// 赛季名次
        private Text rankLabel;// 赛季名次文本
        private Text districtLabel;// 分区文本
        private Text nameLabel;// 公会名称
        private Text scoreLabel;// 积分数目
        private Image guildIcon;// 公会图标
        
        /// <summary>
        /// Set by Init, so that LoadContent's lookups happen only once per object.
        /// </summary>
        private bool _isInit = false;

        /// <summary>
        /// Init is public and can be called directly; calling it again just repeats the lookups.
        /// </summary>
        public void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            rankIcon = UIUtil.FindComponent<Image>(transform,"rankIcon");
            rankLabel = UIUtil.FindComponent<Text>(transform,"rankLabel");
            districtLabel = UIUtil.FindComponent<Text>(transform,"distinct/distinctLabel");
            nameLabel = UIUtil.FindComponent<Text>(transform,"guildNameLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform,"static/scoreLabel");
            guildIcon = UIUtil.FindComponent<Image>(transform,"guildIcon");
        }

        /// <summary>
        /// Passing null hides the whole row, which lets a caller blank unused slots with the same
        /// method.
        /// </summary>
        public void RefreshUI(GuildBattleSeasonRankData thisData)
        {
            if (_isInit == false)
            {
                Init();
            }

            if (thisData == null)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
                // An unranked entry (-1) hides the icon and shows the unranked text.
                if (thisData.RankOrder == -1)
                {
                    rankIcon.gameObject.SetActive(false);
                    rankLabel.gameObject.SetActive(true);
                    rankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
                }
                // Ranks 1 to 3 use medal sprites and higher ranks show the number as text. Zero
                // and other negative values also take the icon branch.
                else if (thisData.RankOrder > 3)
                {
                    rankIcon.gameObject.SetActive(false);
                    rankLabel.gameObject.SetActive(true);
                    rankLabel.text = thisData.RankOrder.ToString();
                }
                else
                {
                    rankIcon.gameObject.SetActive(true);
                    rankLabel.gameObject.SetActive(false);
                    // Only 1, 2 and 3 have cases, so a rank of 0 or a negative other than -1
                    // leaves the icon showing whatever sprite it already had.
                    switch (thisData.RankOrder)
                    {
                        case 1:
                            rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
                            break;
                        case 2:
                            rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
                            break;
                        case 3:
                            rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
                            break;
                    }
                }

                // These fields are filled the same way whatever branch the rank took.
                guildIcon.sprite = UIUtil.GetGuildIconSprite(thisData.GuildIconID);
                nameLabel.text = thisData.GuildName;
                scoreLabel.text = thisData.GuildScore.ToString();
                districtLabel.text = thisData.DistrictName;
            }
        }
    }
}
