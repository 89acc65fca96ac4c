/*
 * Drives the boss-challenge panel of the fight screen: stage name, remaining time, halo icons with
 * a press-and-hold tip, and the auto-cast and fight-speed toggles. Initialize binds the child
 * components first and then hooks the buttons. Each toggle checks an unlock stage from
 * CommonConfig, switches the setting on User.Me, updates its own widgets from User.Me.LocalConfig
 * and casts an event with the new value to the world. RefreshUI and SendMsgToWorld resync the
 * widgets and re-broadcast both values from LocalConfig. RefreshHaloIcon and the halo tip read
 * team halos from the GS2CSHandler blackboard under the keys MyTeamHalo and EnemyTeamHalo.
 */
namespace BELVOLOR
{
    using UnityEngine;
    using UnityEngine.UI;
    using MMLib.UI;
    using MMLib;

    public class UIFightBossChallenge : DecorateMono
    {
        private Text _challengeStageName;
        private Text _leftChallengeTime;
        private Image _myHaloIcon;
        private Image _enemyHaloIcon;
        private UIFightHaloTip _haloTip;
        private GameObject _changeFightSpeedBtn;
        private Text _fightSpeedLabel;
        private Image _autoFightBtn;
        /// <summary>
        /// _autoCastingBtn is the whole auto-fight button, while _autoFightBtn is only its icon,
        /// which takes the clicks and the on/off sprite.
        /// </summary>
        private GameObject _autoCastingBtn;
        private GameObject _autoFightEffect;

        private void LoadContent()
        {
            _challengeStageName = UIUtil.FindComponent<Text>(transform, "stageNameBg/Text");
            _leftChallengeTime = UIUtil.FindComponent<Text>(transform, "leftTime/Text");
            _haloTip = UIUtil.SetComponent<UIFightHaloTip>(transform, "haloTip");
            _myHaloIcon = UIUtil.FindComponent<Image>(transform, "mHaloPanel/icon");
            _enemyHaloIcon = UIUtil.FindComponent<Image>(transform, "eHaloPanel/icon");
            // Clicks on the speed toggle go to its icon child, and the speed text is a sibling
            // under the same button.
            _changeFightSpeedBtn = UIUtil.FindComponent<Transform>(transform, "changeFightSpeedButton/icon").gameObject;
            _fightSpeedLabel = UIUtil.FindComponent<Text>(transform, "changeFightSpeedButton/Value");
            _autoCastingBtn = UIUtil.FindComponent<Transform>(transform, "autoFightButton").gameObject;
            // This component is found under _autoCastingBtn, so the line above has to run first.
            _autoFightBtn = UIUtil.FindComponent<Image>(_autoCastingBtn.transform, "icon");
			_autoFightEffect = UIUtil.FindComponent<Transform>(transform, "autoFightButton/UI_ZiDong").gameObject;
        }

        protected override void Initialize()
        {
            LoadContent();
            // Every listener relies on fields that LoadContent sets, so LoadContent has to stay
            // ahead of these bindings.
            UIEventListener.Get(_autoFightBtn.gameObject).OnClick = (a, b) =>
                {
                    // Auto-cast unlocks once the current stage id reaches the unlock stage. With
                    // an unlock stage of 10, stage 10 passes, and stage 9 shows a message naming
                    // that stage.
                    var activeStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.自动施法);
                    if (User.Me.CurStageId >= activeStage)
                    {
                        User.Me.SwitchAutoCasting();
                        // After the switch, the effect, the sprite and the broadcast all read the
                        // new LocalConfig value, so all three show the same state.
                        _autoFightEffect.SetActive(User.Me.LocalConfig.AutoCasting);
                        _autoFightBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Fight", User.Me.LocalConfig.AutoCasting ? "4_9_2_2" : "4_9_2_1");
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                            new ChangeAutoFightStateEventArgs((int)EnumMJClientToClientMessageId.MCM_Change_AutoFight_State_To_World, User.Me.LocalConfig.AutoCasting));
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_35", HUSingleton<StageManager>.Instance.GetStageInfoById(activeStage).LocalName));
                    }
                };

            UIEventListener.Get(_changeFightSpeedBtn).OnClick = (a, b) =>
                {
                    // Speed is unlocked by the same stage rule or by the extra privilege. The
                    // privilege alone is enough, even below the unlock stage.
                    var stageTemplate = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.战斗加速);
                    var isHaveStage = stageTemplate <= User.Me.CurStageId;
                    var isHavePrivilege = User.Me.HasPbExtraPrivilege(PbExtraBonusType.二倍战斗速度解锁);
                    if (isHaveStage || isHavePrivilege)
                    {
                        User.Me.SwitchFightSpd();
                        // A FightSpd of 2 shows as x2.
                        _fightSpeedLabel.text = string.Format("x{0}", User.Me.LocalConfig.FightSpd);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                            new ChangeFightSpeedEventArgs((int)EnumMJClientToClientMessageId.MCM_Change_FightSpeed_State_To_World, User.Me.LocalConfig.FightSpd));
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_36", HUSingleton<StageManager>.Instance.GetStageInfoById(stageTemplate).LocalName));
                    }
                };

            // Pressing an icon shows the shared tip filled with that team's halos, and releasing
            // it hides the tip. The blackboard lookup returns null when nothing is stored.
            UIEventListener.Get(_myHaloIcon.gameObject).OnDown = (a, b) =>
                {
                    var myHalo = GS2CSHandler.BlackBoard.GetInfo<HaloInfo[]>("MyTeamHalo", null);
                    SetHaloTip(true, myHalo);
                };
            UIEventListener.Get(_enemyHaloIcon.gameObject).OnDown = (a, b) =>
                {
                    var enemyHalo = GS2CSHandler.BlackBoard.GetInfo<HaloInfo[]>("EnemyTeamHalo", null);
                    SetHaloTip(true, enemyHalo);
                };
            UIEventListener.Get(_myHaloIcon.gameObject).OnUp = (a, b) =>
            {
                SetHaloTip(false, null);
            };
            UIEventListener.Get(_enemyHaloIcon.gameObject).OnUp = (a, b) =>
            {
                SetHaloTip(false, null);
            };
        }

        public void RefreshHaloIcon()
        {
            var myHalo = GS2CSHandler.BlackBoard.GetInfo<HaloInfo[]>("MyTeamHalo", null);
            // A missing blackboard entry falls back to one fixed sprite from the Halo group
            // instead of calling GetHaloSprite.
            _myHaloIcon.sprite = myHalo != null ? UIUtil.GetHaloSprite(myHalo) : MMSingleton<UISpriteManager>.Instance.GetSprite("Halo", "16_auro_0");
            var enemyHalo = GS2CSHandler.BlackBoard.GetInfo<HaloInfo[]>("EnemyTeamHalo", null);
            _enemyHaloIcon.sprite = enemyHalo != null ? UIUtil.GetHaloSprite(enemyHalo) : MMSingleton<UISpriteManager>.Instance.GetSprite("Halo", "16_auro_0");
        }

        public void RefreshUI()
        {
            // This method only reads LocalConfig. Unlike the click handlers, it neither switches a
            // setting nor casts an event.
            _fightSpeedLabel.text = string.Format("x{0}", User.Me.LocalConfig.FightSpd);
            _autoFightEffect.SetActive(User.Me.LocalConfig.AutoCasting);
            _autoFightBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Fight",
                    User.Me.LocalConfig.AutoCasting ? "4_9_2_2" : "4_9_2_1");
        }

        public void SendMsgToWorld()
        {
            // Re-broadcasts both current settings without touching the widgets. These are the same
            // two events the toggles cast after a switch.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                new ChangeAutoFightStateEventArgs((int)EnumMJClientToClientMessageId.MCM_Change_AutoFight_State_To_World, User.Me.LocalConfig.AutoCasting));
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                new ChangeFightSpeedEventArgs((int)EnumMJClientToClientMessageId.MCM_Change_FightSpeed_State_To_World, User.Me.LocalConfig.FightSpd));
        }

        public void SetChallengeName(string name)
        {
            _challengeStageName.text = name;
        }

        public void RefreshLeftSecs(int sec)
        {
            _leftChallengeTime.text = MMUIHelper.FormatSecDisplay(sec);
        }

        private void SetHaloTip(bool isShow, HaloInfo[] validHalo)
        {
            // When hiding, validHalo is ignored. When showing, it is passed to the tip as read
            // from the blackboard, which may be null.
            _haloTip.gameObject.SetActive(isShow);
            if (isShow)
            {
                _haloTip.RefreshUI(validHalo);
            }
        }

        public void SetAutoCastingStatus(bool isShow)
        {
            // Hides or shows the whole auto-fight button, so its icon and effect go with it
            // whatever the AutoCasting setting is.
            _autoCastingBtn.SetActive(isShow);
        }
    }
}
