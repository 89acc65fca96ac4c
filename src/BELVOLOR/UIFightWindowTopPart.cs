/*
 * Drives the top strip of the fight window, which switches between two child panels: a common
 * panel and a boss-challenge panel, found by child name in Initialize. Logic messages are
 * dispatched by MsgId, mostly to the common panel, and challenge-time updates go to the boss
 * panel. Cloud status changes record the next FightModule and then choose which panel to show.
 * Showing a panel activates it, optionally tweens both panels, deactivates the other (after its
 * tween when animated) and refreshes the shown one. Initialize must run first, since every method
 * dereferences the panel fields.
 */
namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class UIFightWindowTopPart : DecorateMono
    {
        private UIFightCommonState _commonState;
        private UIFightBossChallenge _bossState;
        /// <summary>
        /// This is set only in HandleCloudArgs and read by CheckTopState to pick the panel and the
        /// challenge name.
        /// </summary>
        private FightModule _nextModule;

        /// <summary>
        /// Tween 1 plays on the common panel with false and tween 5 on the boss panel with true.
        /// The boss panel is deactivated in that tween's completion callback, so it stays active
        /// until the tween ends. Without animation, the common panel's position is reset and the
        /// boss panel is hidden at once. RefreshUI runs on both paths.
        /// </summary>
        public void ShowCommonState(bool withAnimation = false)
        {
            this._commonState.gameObject.SetActive(true);
            if (withAnimation)
            {
                this._commonState.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
                this._bossState.GetComponent<UITweenAnimationController>().PlayTweenAnimation(5, true, delegate {
                    this._bossState.gameObject.SetActive(false);
                });
            }
            else
            {
                this._commonState.GetComponent<UITweenAnimationController>().ResetPosition(1, false);
                this._bossState.gameObject.SetActive(false);
            }
            this._commonState.RefreshUI();
        }

        /// <summary>
        /// This mirrors ShowCommonState with the flags swapped. The "Tutorial" event 0xc is cast
        /// after the boss tween completes when animated, or immediately otherwise, so listeners get
        /// it only after the boss panel has been shown.
        /// </summary>
        public void ShowBossState(bool withAnimation = false)
        {
            this._bossState.gameObject.SetActive(true);
            if (withAnimation)
            {
                this._commonState.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, true, delegate {
                    this._commonState.gameObject.SetActive(false);
                });
                this._bossState.GetComponent<UITweenAnimationController>().PlayTweenAnimation(5, false, delegate {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0xc, "Tutorial");
                });
            }
            else
            {
                this._commonState.gameObject.SetActive(false);
                this._bossState.GetComponent<UITweenAnimationController>().ResetPosition(5, false);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0xc, "Tutorial");
            }
            this._bossState.RefreshUI();
        }

        protected override void Initialize()
        {
            this._commonState = UIUtil.SetComponent<UIFightCommonState>(base.transform, "commonState");
            this._bossState = UIUtil.SetComponent<UIFightBossChallenge>(base.transform, "challengeBossState");
        }

        /// <summary>
        /// MsgIds other than 0x61, 0xd4, 4 and 0x6a are ignored. 0x61 refreshes the auto-challenge
        /// icon only while the common panel is active, and 0x6a starts the boss challenge only if
        /// UISetTeamPosPopup is not open.
        /// </summary>
        public void HandleLogic2UIArgs(MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 0x61:
                    if (this._commonState.gameObject.activeSelf)
                    {
                        this._commonState.RefreshAutoChallengeIcon();
                    }
                    break;

                case 0xd4:
                    this._commonState.RefreshIdleRewards();
                    break;

                case 4:
                    this._commonState.SetChallengeState();
                    break;

                case 0x6a:
                    if (!DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>())
                    {
                        this._commonState.StartChallengeBoss();
                    }
                    break;
            }
        }

        public void HandleUpdateChallengeTime(UpdateBattleLeftTimeArgs leftTimeArgs)
        {
            this._bossState.RefreshLeftSecs(leftTimeArgs.LeftSec);
        }

        public void HandleCloudArgs(CloudStatusArgs args)
        {
            // The enum's zero value is handled like LEAVE_OPEN: both record NextModule and re-pick
            // the panel. ENTER_OPEN acts only on the boss panel, and any other status does
            // nothing.
            if ((args.Status == default(CloudStatus)) || (args.Status == CloudStatus.LEAVE_OPEN))
            {
                this._nextModule = args.NextModule;
                this.CheckTopState();
            }
            else if (args.Status == CloudStatus.ENTER_OPEN)
            {
                this._bossState.SendMsgToWorld();
                this._bossState.RefreshHaloIcon();
            }
        }

        /// <summary>
        /// NONE shows the common panel; each other listed module shows the boss panel with its own
        /// title through SetBossStageUI. Auto casting is off for ARENA, REPLAY, GUILD_BATTLE,
        /// WARRIOR_ARENA, TRAINING, SYNCBATTLE, SENIORARENA and MINEBATTLE, and on for the rest. A
        /// module not listed changes nothing.
        /// </summary>
        private void CheckTopState()
        {
            switch (this._nextModule)
            {
                case FightModule.NONE:
                    this.ShowCommonState(true);
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.STAGE:
                    // STAGE takes its title from the stage data for User.Me.CurStageId rather than
                    // from a localization key.
                    this.SetBossStageUI(HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).LocalName);
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.ARENA:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_30"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.INSTANCE:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_32"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.TOWER:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_31"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.REPLAY:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_33"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.ADVENTURE:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_38"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.GUILD_BATTLE:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_42"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.WARRIOR_ARENA:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_43"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.GUILD_BOSS:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_54"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.TRAINING:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_60"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.FRIENDFIGHT:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_65"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.FORTRESS:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_66"));
                    this._bossState.SetAutoCastingStatus(true);
                    break;

                case FightModule.SYNCBATTLE:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_JG_286"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.SENIORARENA:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_Hypnus_96"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;

                case FightModule.MINEBATTLE:
                    this.SetBossStageUI(LocalizationHelper.FormatString("Local_CS_JG_285"));
                    this._bossState.SetAutoCastingStatus(false);
                    break;
            }
        }

        /// <summary>
        /// This always animates the switch. ShowBossState refreshes the panel before the name is
        /// set here.
        /// </summary>
        private void SetBossStageUI(string name)
        {
            this.ShowBossState(true);
            this._bossState.SetChallengeName(name);
        }
    }
}
