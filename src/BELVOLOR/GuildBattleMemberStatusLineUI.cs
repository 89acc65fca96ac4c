/*
 * Renders one fighter row in a guild battle status list, for either our guild or the enemy.
 * ReloadContent caches the widgets by path. Refresh draws rank, portrait, stats, attack and
 * defense pips and background, and decides which of the two buttons is visible. InitButtonEvents
 * binds those buttons to the row's data. The attack button stores the target's ID, zero-based
 * slot, name and display data on the GS2CSHandler blackboard before sending preview and select
 * requests; set-defense opens the team position popup for the GUILD team type.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    class GuildBattleMemberStatusLineUI : LoopMonoBase
    {
        public static GuildBattleMemberStatusLineUI Instance = new GuildBattleMemberStatusLineUI();
        Image rankIcon;
        Text rankLabel;
        Image icon;
        Image frame;
        Text nameLabel;
        Text levelLabel;
        Text powerLabel;
        Text scoreLabel;
        Image attackButton;
        Image setDefenseButton;

        Image sword1;
        Image sword2;
        Image sword3;
        Image shield1;
        Image shield2;
        Image shield3;

        Image bg;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Both handlers capture this index's info, so they act on the member bound when
            // InitButtonEvents last ran.
            GuildBattleFighterStatusLineData info = (data[index] as GuildBattleFighterStatusLineDataLoopData).memberData;
            UIEventListener.Get(attackButton.gameObject).OnClick = (go, eventData) =>
            {
                // The pending enemy's ID, slot, name and display data go onto the blackboard under
                // these keys before either request is sent. MemberPosition is one-based here, as
                // the rank display shows, so position 3 is written and sent as slot 2.
                GS2CSHandler.BlackBoard.WriteInfo("GuildBattleEnemyIDWaiting", info.MemberID.ToString());
                GS2CSHandler.BlackBoard.WriteInt("GuildBattleEnemyPosWaiting", info.MemberPosition - 1);
                GS2CSHandler.BlackBoard.WriteInfo("BattleEnemyName", info.Name);
                GS2CSHandler.BlackBoard.WriteInfo("BattleEnemyIcon", info.pdData);
                CS2GSHandler.ReqPreviewOneGuildBattleEnemy(info.MemberID.ToString());
                CS2GSHandler.ReqSelectOneGuildBattleEnemy(info.MemberID.ToString(), info.MemberPosition - 1);
            };
            UIEventListener.Get(setDefenseButton.gameObject).OnClick = (go, eventData) =>
            {
                // Builds the popup data from the current user's team-position hero list, limited
                // to the GUILD team type.
                UISetTeamPosData uIData = new UISetTeamPosData();
                uIData.ChooseType = HeroCountryType.All;
                uIData.HeroDatas = User.Me.GetHeroes().GetTeamPosList();
                uIData.Type = TeamPosType.GUILD;
                //ready the data
                for (int i = 1; i < 6; i++)
                {
                    // For each GUILD team position 1 to 5, the matching hero is stored at
                    // positionInfo[i - 1], so position 1 lands at index 0. A position with no hero
                    // stores null and adds nothing to InPositionHeroUserId.
                    var find = uIData.HeroDatas.FindInternal(t => t.GetTeamPosId(TeamPosType.GUILD) == i);
                    uIData.positionInfo[i - 1] = find;
                    if (find != null)
                    {
                        uIData.InPositionHeroUserId.Add(find.UserHeroId);
                    }
                }

                DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(uIData);
            };
        }

        public override void ReloadContent(UnityEngine.Transform transform)
        {
            rankIcon = UIUtil.FindComponent<Image>(transform, "Common/orderIcon");
            rankLabel = UIUtil.FindComponent<Text>(transform, "Common/orderLabel");
            icon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            attackButton = UIUtil.FindComponent<Image>(transform, "attackButton");
            setDefenseButton = UIUtil.FindComponent<Image>(transform, "setDefenseButton");
            sword1 = UIUtil.FindComponent<Image>(transform, "Common/attact/sword1");
            sword2 = UIUtil.FindComponent<Image>(transform, "Common/attact/sword2");
            sword3 = UIUtil.FindComponent<Image>(transform, "Common/attact/sword3");
            shield1 = UIUtil.FindComponent<Image>(transform, "Common/defense/shield1");
            shield2 = UIUtil.FindComponent<Image>(transform, "Common/defense/shield2");
            shield3 = UIUtil.FindComponent<Image>(transform, "Common/defense/shield3");
            bg = UIUtil.FindComponent<Image>(transform, "");
        }

        /// <summary>
        /// These lists are rebuilt at the start of every Refresh, so index 0 to 2 always maps to
        /// sword1..sword3 and shield1..shield3.
        /// </summary>
        System.Collections.Generic.List<Image> swordList = new System.Collections.Generic.List<Image>();
        System.Collections.Generic.List<Image> shieldList = new System.Collections.Generic.List<Image>();

        public override void Refresh(LoopScrollBaseData data)
        {
            GuildBattleFighterStatusLineData info = (data as GuildBattleFighterStatusLineDataLoopData).memberData;
            bool isOurTeam = (data as GuildBattleFighterStatusLineDataLoopData).isOurTeam;
            bool canAttack = (data as GuildBattleFighterStatusLineDataLoopData).canAttack;

            swordList.Clear();
            swordList.Add(sword1);
            swordList.Add(sword2);
            swordList.Add(sword3);
            shieldList.Clear();
            shieldList.Add(shield1);
            shieldList.Add(shield2);
            shieldList.Add(shield3);
            // Both buttons are hidden at the start of each Refresh, and only the side checks at
            // the end turn one back on. A row therefore never keeps a button left over from the
            // member it showed before.
            attackButton.gameObject.SetActive(false);
            setDefenseButton.gameObject.SetActive(false);
            // A HeadIconId of 1 gets the empty head sprite and frame 1 instead of the looked-up
            // icon and frame.
            if (info.pdData.HeadIconId == 1)
            {
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
                frame.sprite = UIUtil.GetHeroHeadFrameSprite(1);
            }
            else
            {
                icon.sprite = UIUtil.GetHeadIconSprite(info.pdData.HeadIconId);
                frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.pdData.HeadFrameId);
            }

            nameLabel.text = info.Name;
            levelLabel.text = info.Level.ToString();
            powerLabel.text = info.FightPower.ToString();
            scoreLabel.text = info.GetScore.ToString();
            // Positions 1 to 3 use a rank sprite; anything above 3 shows the number as text, so
            // position 7 shows "7". A position of 0 or below enables rankIcon but picks no new
            // sprite for it.
            if (info.MemberPosition > 3)
            {
                rankIcon.gameObject.SetActive(false);
                rankLabel.gameObject.SetActive(true);
                rankLabel.text = info.MemberPosition.ToString();
            }
            else
            {
                rankIcon.gameObject.SetActive(true);
                rankLabel.gameObject.SetActive(false);
                switch (info.MemberPosition)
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

            // All three pips first get the base sprite. Then the first RemainAttackCount swords
            // and the first RemainDefenseCount shields get the other sprite. With 2 attacks left,
            // sword1 and sword2 change and sword3 keeps the base sprite.
            for (int i = 0; i < 3; i++)
            {
                swordList[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_1_1");
                shieldList[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_2_1");
            }

            for (int i = 0; i < info.RemainAttackCount; i++)
            {
                swordList[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_1_2");
            }

            for (int i = 0; i < info.RemainDefenseCount; i++)
            {
                shieldList[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_2_2");
            }

            // On our side, only the current user's own row gets its own background and the
            // set-defense button; it is matched by parsing User.Me.UserId as a long. Other allies
            // get a different background and no button.
            if (isOurTeam)
            {
                if (info.MemberID == long.Parse(User.Me.UserId))
                {
                    bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_15_5");
                    setDefenseButton.gameObject.SetActive(true);
                }
                else
                {
                    bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_15_1");
                }
            }
            else
            {
                // An enemy row shows the attack button only when the row allows attacking and the
                // enemy's RemainDefenseCount is not 0.
                bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_15_3");
                if (canAttack)
                {
                    if (info.RemainDefenseCount != 0)
                    {
                        attackButton.gameObject.SetActive(true);
                    }
                }
            }
        }
    }
}
