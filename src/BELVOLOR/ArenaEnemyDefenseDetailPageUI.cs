/*
 * Shows a read-only popup with an arena opponent's defense lineup. The caller fills an
 * ArenaEnemyDefenseDetailPageData and passes it to Open, which stores it, fills the header (icon,
 * frame, name, power, level, guild) and the five hero slots, then plays the opening tween.
 * LoadContent finds the child widgets and attaches a FightPositionHeroItemPrefabUI to each slot,
 * and Init wires the close button and gathers the five slots into the positions list. The close
 * button only deactivates the window's GameObject.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{   
    /// <summary>
    /// Carries everything the popup shows; the two arrays are parallel, so entry i of EnemyHeroID
    /// goes with entry i of EnemyHeroLevel and fills slot i.
    /// </summary>
    public class ArenaEnemyDefenseDetailPageData : UIBaseData
    {
        public PersonalDisplayData pdData;
        public int FightPower;
        public int Level;
        public string Name;
        public string GuildName;
        /// <summary>
        /// Fixed at five entries to match the five slots that RefreshUI walks; an ID of 0 marks an
        /// empty slot.
        /// </summary>
        public int[] EnemyHeroID = new int[5];
        public int[] EnemyHeroLevel = new int[5];
    }
    [UIWindow("ArenaWindow/ArenaEnemyDefenseDetailPage", UIWindowType.Popup, 0, false)]
    public class ArenaEnemyDefenseDetailPageUI : UIBaseWindow
    {     
        Button closeButton;
        Image headIcon;
        Image frame;
        Text nameLabel;
        Text powerLabel;
        Text levelLabel;
        Text guildNameLabel;
        Transform content;
        ArenaEnemyDefenseDetailPageData _pageData;
        /// <summary>
        /// Holds the five slots in the order front 1, front 2, back 3, back 4, back 5, which is the
        /// order of the hero arrays.
        /// </summary>
        List<FightPositionHeroItemPrefabUI> positions = new List<FightPositionHeroItemPrefabUI>();

        FightPositionHeroItemPrefabUI postion1;
        FightPositionHeroItemPrefabUI postion2;
        FightPositionHeroItemPrefabUI  postion3;
        FightPositionHeroItemPrefabUI  postion4;
        FightPositionHeroItemPrefabUI  postion5;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeButton.gameObject).OnClick = (p_go, p_ped) =>
            {
                gameObject.SetActive(false);
            };
            // The order of these Add calls decides which array index each slot shows.
            positions.Add(postion1);
            positions.Add(postion2);
            positions.Add(postion3);
            positions.Add(postion4);
            positions.Add(postion5);
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            headIcon = UIUtil.FindComponent<Image>(transform, "bg/content/commonInfo/frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "bg/content/commonInfo/frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "bg/content/commonInfo/nameLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "bg/content/commonInfo/powerLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "bg/content/commonInfo/levelLabel");
            guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/content/commonInfo/guildNameLabel");
            content = UIUtil.FindComponent<Transform>(transform, "bg/content");

            // SetComponent attaches the slot component to each button path; the first two are the
            // front row and the last three the back row.
            postion1 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "bg/content/frontRowBlock/FrontAddHeroButton1");            
            postion2 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "bg/content/frontRowBlock/FrontAddHeroButton2");
            postion3 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "bg/content/backRowPanel/BackAddHeroButton3");
            postion4 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "bg/content/backRowPanel/BackAddHeroButton4");
            postion5 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "bg/content/backRowPanel/BackAddHeroButton5");

        }
        private void RefreshUI()
        {
            headIcon.sprite = UIUtil.GetHeadIconSprite(_pageData.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(_pageData.pdData.HeadFrameId);
            nameLabel.text = _pageData.Name;
            powerLabel.text = _pageData.FightPower.ToString();
            levelLabel.text = _pageData.Level.ToString();
            guildNameLabel.text = _pageData.GuildName;
            // An empty guild name is replaced by a localized placeholder after the plain
            // assignment above.
            if(_pageData.GuildName == "")
            {
                guildNameLabel.text = LocalizationHelper.FormatString("Local_CS_JG_33");
            }

            for (int i =0; i<5; i++)
            {
                // A zero ID clears the slot by passing a null hero and level 0 instead of looking
                // up a template.
                if(_pageData.EnemyHeroID[i] == 0)
                {
                    positions[i].RefreshUI(null, 0);
                    continue;
                }
                // For a non-zero ID the hero template is looked up and shown with the matching
                // level from the parallel array.
                positions[i].RefreshUI(HeroManager.Instance.GetTemplateHeroInfo(_pageData.EnemyHeroID[i]),_pageData.EnemyHeroLevel[i]);
            }
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The cast gives null for any other data type, and RefreshUI would then fail on its
            // first access.
            _pageData = baseData as ArenaEnemyDefenseDetailPageData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
    }
}
