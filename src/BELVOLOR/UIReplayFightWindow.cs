/*
 * Battle replay overlay showing both sides' panels, a halo tip, a speed toggle and an exit button.
 * Open fills the panels from the open data and then casts a start-replay event to battle; Close
 * casts a close-replay event. Battle-to-UI messages update energy, skill cooldown, cast state and
 * pet energy on both panels, and cloud status messages refresh the speed label on entering the
 * replay and choose the next screen by replay type on leaving it. UI-to-UI halo messages show or
 * hide the tip for the side whose user id matches. _uiData is set in Open and read by both message
 * handlers.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("ReplayFightWindow/ReplayFightWindow", UIWindowType.Normal, 0, false)]
    public class UIReplayFightWindow : UIBaseWindow
    {
        private GameObject _changeSpdBtn;
        private GameObject _exitReplayBtn;

        private Text _curSpd;
        private UIReplayUserPanel _hostPanel;
        private UIReplayUserPanel _enemyPanel;
        private UIHaloTip _haloTip;

        private UIPvpFightWindowData _uiData;

        protected override void Init()
        {
            base.Init();
            // Speed changes go through ChangeSpd, which checks the unlock rule before switching.
            UIEventListener.Get(_changeSpdBtn).OnClick = (obj, arg2) =>
            {
                ChangeSpd();
            };
            UIEventListener.Get(_exitReplayBtn).OnClick = (obj, arg2) =>
            {
                // Exit goes only to the battle side; this window does not close itself here.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)BattleEventType.ExitReplayBattle, EnumMessageSystemTarget.UI2Battle);
            };
        }

        protected override void LoadContent()
        {
            _hostPanel = UIUtil.SetComponent<UIReplayUserPanel>(transform, "hostPanel");
            _enemyPanel = UIUtil.SetComponent<UIReplayUserPanel>(transform, "enemyPanel");
            _haloTip = UIUtil.SetComponent<UIHaloTip>(transform, "haloTip");
            _exitReplayBtn = UIUtil.FindComponent<Transform>(transform, "exitBtn").gameObject;
            // Clickable part is the icon child, while the speed label is its sibling Value text.
            _changeSpdBtn = UIUtil.FindComponent<Transform>(transform, "changeSpdBtn/icon").gameObject;
            _curSpd = UIUtil.FindComponent<Text>(transform, "changeSpdBtn/Value");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIPvpFightWindowData;
            _hostPanel.SetPanelData(_uiData.HostData);
            _enemyPanel.SetPanelData(_uiData.EnemyData);
            // Cast only after both panels hold their data, so replay events arriving next find
            // them filled.
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) BattleEventType.StartReplayBattle, EnumMessageSystemTarget.UI2Battle);
        }

        public override void Close()
        {
            base.Close();
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)BattleEventType.CloseReplayBattle, EnumMessageSystemTarget.UI2Battle);
        }

        //监听事件
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleBattle2UIMessage, EnumMessageSystemTarget.Battle2UI);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, EnumMessageSystemTarget.UI2UI);
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleBattle2UIMessage, EnumMessageSystemTarget.Battle2UI);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, EnumMessageSystemTarget.UI2UI);
        }


        #region 战斗消息

        private void HandleBattle2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)EventType.UpdateEnergyProgress:
                    var updateEnergyEvent = e as UpdateEnergyEventArgs;
                    _hostPanel.RefreshEnergyStatus(updateEnergyEvent);
                    // Each panel receives every event unfiltered and is handed the whole event.
                    _enemyPanel.RefreshEnergyStatus(updateEnergyEvent);
                    break;
                case (int)EventType.RefreshSkillCooldown:
                    var updateSkillCooldownEvent = (SkillCooldownArgs)e;
                    _hostPanel.RefreshSkillCDStatus(updateSkillCooldownEvent);
                    _enemyPanel.RefreshSkillCDStatus(updateSkillCooldownEvent);
                    break;
                case (int)EventType.UpdateSkillCastStatus:
                    var skillCastEvent = e as SkillCastStateArgs;
                    _hostPanel.RefreshSkillCastStatus(skillCastEvent);
                    _enemyPanel.RefreshSkillCastStatus(skillCastEvent);
                    break;
                case (int) EventType.RefreshPetEnergy:
                    var skillPetEvent = e as UpdatePetEnergyArgs;
                    _hostPanel.RefreshPetEnergy(skillPetEvent);
                    _enemyPanel.RefreshPetEnergy(skillPetEvent);
                    break;
                case (int) EventType.FightCloudStatus:
                    var loadingStatus = e as CloudStatusArgs;
                    // Entering the replay shows the stored speed and casts it again as a speed
                    // change event.
                    if (loadingStatus.NextModule == FightModule.REPLAY && loadingStatus.Status == CloudStatus.ENTER_OPEN)
                    {
                        RefreshFightSpd();
                    }
                    // Leaving the replay, each of the nine replay types has its own branch that
                    // opens a window, requests page data, or both.
                    if (loadingStatus.FromModule == FightModule.REPLAY && loadingStatus.Status == CloudStatus.LEAVE_OPEN)
                    {
                        if (_uiData.Type == UIPvpFightWindowData.ReplayType.ARENA)
                        {
                            DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                            CS2GSHandler.ReqGetArenaOwnRecords();
                        }
                        else if (_uiData.Type == UIPvpFightWindowData.ReplayType.GUILD_BATTLE)
                        {
                            DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                        }
                        else if (_uiData.Type == UIPvpFightWindowData.ReplayType.ARENA_FROM_CHAT || _uiData.Type == UIPvpFightWindowData.ReplayType.GUILD_BATTLE_FROM_CHAT ||
                                 _uiData.Type == UIPvpFightWindowData.ReplayType.SENIOR_ARENA_FROM_CHAT || _uiData.Type == UIPvpFightWindowData.ReplayType.AUTO_ARENA_FROM_CHAT)
                        {
                            DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                            CS2GSHandler.ReqGetChatRoomList();
                        }
                        else if (_uiData.Type == UIPvpFightWindowData.ReplayType.AUTO_ARENA)
                        {
                            CS2GSHandler.ReqGetAutoArenaMainPageData();
                        }
                        else if (_uiData.Type == UIPvpFightWindowData.ReplayType.SENIOR_ARENA)
                        {
                            DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                            // Senior arena reopens its record popup and record page from their
                            // cached data, with no new request sent here.
                            DQWindowManager.Instance.GetWindow<UISeniorArenaFightRecordDetailPopup>().OpenWithCachedData();
                            DQWindowManager.Instance.GetWindow<SeniorArenaFightRecordPageUI>().OpenWithCachedData();
                        }else if (_uiData.Type == UIPvpFightWindowData.ReplayType.MINE_BATTLE)
                        {
                            CS2GSHandler_Mine.ReqMinePageData();
                        }
                    }
                    break;
            }
        }

        //光环显示
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)EventType.ConstructHaloData:
                    ReplayShowHaloArgs args = e as ReplayShowHaloArgs;
                    // Enemy side is checked first; a user id that matches neither side leaves the
                    // tip as it is.
                    if (args.TeamUserId == _uiData.EnemyData.UserId)
                    {
                        SetHaloTip(args.IsShow, _uiData.EnemyData.HaloData, 1);
                    }
                    else if (args.TeamUserId == _uiData.HostData.UserId)
                    {
                        SetHaloTip(args.IsShow, _uiData.HostData.HaloData, 2);
                    }
                    break;
                default:
                    break;
            }
        }
        
        private void SetHaloTip(bool isShow, HaloInfo[] halo, int type)
        {
            _haloTip.gameObject.SetActive(isShow);
            if (isShow)
            {
                // Type 1 (enemy) puts the tip at y 300 and type 2 (host) at y -540, both at x 60.
                _haloTip.GetComponent<RectTransform>().anchoredPosition = new Vector2(60, type == 1 ? 300 : -540);
                // The tip holds one halo: the team's first, as on its halo button; none shows the empty placeholder.
                _haloTip.RefreshUI(halo.Length > 0 ? halo[0] : null);
            }
        }
        #endregion

        #region change fight speed
        private void ChangeSpd()
        {
            // Speed switches once the current stage reaches the module's unlock stage or the user
            // owns the matching badge bonus; e.g. unlock stage 20, current stage 15 and no bonus
            // shows the message with 20.
            int limitLevel = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.战斗加速);
            bool isHaveSpdBonus = User.Me.HasPbExtraPrivilege(PbExtraBonusType.二倍战斗速度解锁);
            if (limitLevel <= User.Me.CurStageId || isHaveSpdBonus)
            {
                User.Me.SwitchFightSpd();
                // Label and event both read the value after SwitchFightSpd, so they show the new
                // speed.
                _curSpd.text = $"x{User.Me.LocalConfig.FightSpd}";
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new ChangeFightSpeedEventArgs((int) BattleEventType.ChangeFightSpeedEvent,
                        User.Me.LocalConfig.FightSpd));
            }
            else
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_36", limitLevel));
            }
        }

        private void RefreshFightSpd()
        {
            // Same label and event as ChangeSpd, but with no switch or unlock check, so the stored
            // speed is only re-applied.
            _curSpd.text = $"x{User.Me.LocalConfig.FightSpd}";
            HUSingleton<MMMessageSystem>.Instance.CastEvent(
                this,
                new ChangeFightSpeedEventArgs(
                    (int)BattleEventType.ChangeFightSpeedEvent, User.Me.LocalConfig.FightSpd));
        }
        #endregion
    }
}
