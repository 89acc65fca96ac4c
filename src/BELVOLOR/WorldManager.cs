/*
 * Owns the registry of gameplay modes and switches between them. WorldInfo holds the current mode,
 * its state and guild-boss counters, and raises OnValueChangeEvent only on real changes, which
 * WorldManager forwards as a "Battle2UI" message. Initialize hooks loading, actor and damage
 * events and registers one BaseGameplay per EGameplayType with the UI message ids that start it.
 * It then initializes every mode and listens on "UI2Battle". A start request only stores the
 * target; OnKeyFrame switches when the current mode's PreconditionSwitch allows, calling
 * OnDeactivate then OnActivate. Fight begin and finish messages set up and publish FightStats,
 * which ApplyDamageHandler fills per caster.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;
using FensaVel.Sandbox;

namespace BELVOLOR
{
    public class WorldInfo
    {
        public const string KEY = "WorldInfo";

        //当前游戏状态
        protected EGameplayType m_GamplayType = EGameplayType.None;
        protected EGameplayState m_GameplayState = EGameplayState.Ready;

        /// <summary>
        /// Raised only when a setter receives a value different from the stored one; assigning the
        /// same value is silent.
        /// </summary>
        public event System.Action OnValueChangeEvent;

        public EGameplayType Type
        {
            get { return m_GamplayType; }
            set
            {
                // Each setter stores first and notifies after, so handlers reading the property
                // already see the new value.
                var oldValue = m_GamplayType;
                m_GamplayType = value;
                if (value != oldValue)
                {
                    NotifyValueChange();
                }
            }
        }

        public EGameplayState State
        {
            get { return m_GameplayState; }
            set
            {
                var oldValue = m_GameplayState;
                m_GameplayState = value;
                if (value != oldValue)
                {
                    NotifyValueChange();
                }
            }
        }

        //GuildBoss
        public const int MAX_KILL_ENEMY_NUM = 20;
        protected EChallengeBossState m_bLastChallengeBossState = EChallengeBossState.LeftEnemies; //最后挑战结束梯队的状态

        protected int m_nKillEnemyCounter = 0;

        public EChallengeBossState LastChallengeBossState
        {
            get { return m_bLastChallengeBossState; }
            set
            {
                var oldValue = m_bLastChallengeBossState;
                m_bLastChallengeBossState = value;
                if (value != oldValue)
                {
                    NotifyValueChange();
                }
            }
        }

        public int KillEnemyCounter
        {
            get { return m_nKillEnemyCounter; }
            set
            {
                var oldValue = m_nKillEnemyCounter;
                m_nKillEnemyCounter = value;
                if (value != oldValue)
                {
                    NotifyValueChange();
                }
            }
        }

        protected void NotifyValueChange()
        {
            // Checked for null because invoking an event with no subscribers would throw.
            if (OnValueChangeEvent != null)
            {
                OnValueChangeEvent();
            }
        }
    }

    public class WorldManager : HUSingleton<WorldManager>
    {
        //游戏逻辑
        protected Dictionary<int, BaseGameplay> m_GameplayDict = null; //< 维护所有，多例

        //匹配协议
        public class GameplayMsgEntity
        {
            public bool bIsFastMode;
            public EGameplayType TargetGameplay;
        }
        /// <summary>
        /// Maps a UI2Battle message id to the mode it starts; a mode's fast-start id maps to the
        /// same mode with bIsFastMode set.
        /// </summary>
        protected Dictionary<int, GameplayMsgEntity> m_MsgIdMapGameplayDict = null; //< 匹配消息

        //当前游戏逻辑 && 信息
        protected BaseGameplay m_CacheSwitchGameplay = null; //准备切换的游戏逻辑
        public BaseGameplay CurrentGameplay { protected set; get; } //当前使用的游戏逻辑
        public WorldInfo CurrentWorldInfo { protected set; get; }
        public FightStats CurrentFightStats { protected set; get; }

        //全局事件
        public event System.Action<EGamplayMsg> OnGameplayMsgEvent;

        #region Method for frame loop
        public void Initialize()
        {
            //事件注册 && 消息处理
            GameManager.Instance.OnLoadingFinishEvent += LoadingFinishHandler;
            
            ActorManager.Instance.OnActorBornEvent += ActorBornHandler;
            ActorManager.Instance.OnActorDeathEvent += ActorDeathHandler;

            HUSingleton<DamageManager>.Instance.OnApplyDamageEvent += ApplyDamageHandler;


            //CurrentWorldInfo
            CurrentWorldInfo = new WorldInfo();
            // Every WorldInfo change is forwarded to the UI through HandleValueChange.
            CurrentWorldInfo.OnValueChangeEvent += HandleValueChange;

            //逻辑注册
            m_GameplayDict = new Dictionary<int, BaseGameplay>();
            m_MsgIdMapGameplayDict = new Dictionary<int, GameplayMsgEntity>();

            // None maps to GameplayNull, so a lookup for None returns an object rather than null.
            RegisterGameplayAndMsg(EGameplayType.None, new GameplayNull());

            RegisterGameplayAndMsg(EGameplayType.Main, new GameplayMain());
            // Dictionary.Add throws on a duplicate key, so each gameplay type and each message id
            // may be registered only once.
            RegisterGameplayAndMsg(EGameplayType.Arena, new GameplayArena(), CS_UI2Battle.MsgId.START_ARENA_FIGHT, 
                CS_UI2Battle.MsgId.START_FAST_ARENA_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.Replay, new GameplayReplay(), CS_UI2Battle.MsgId.PLAY_REPLAY);
            RegisterGameplayAndMsg(EGameplayType.TownerFight, new GameplayTowerFight(), CS_UI2Battle.MsgId.START_TOWER_FIGHT,
                CS_UI2Battle.MsgId.START_FAST_TOWER_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.InstanceFight, new GameplayInstanceFight(), CS_UI2Battle.MsgId.START_INSTANCE_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.AdvenrureMonster, new GameplayAdventureMonster(), CS_UI2Battle.MsgId.START_ADV_MONSTER_FIGHT, 
                CS_UI2Battle.MsgId.START_FAST_ADV_MONSTER_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.AdvenrureBoss, new GameplayAdventureBoss(), CS_UI2Battle.MsgId.START_ADV_BOSS_FIGHT, 
                CS_UI2Battle.MsgId.START_FAST_ADV_BOSS_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.GuildBattle, new GameplayGuildBattle(), CS_UI2Battle.MsgId.START_GUILD_BATTLE);
            RegisterGameplayAndMsg(EGameplayType.WarriorArena, new GameplayWarriorArena(), CS_UI2Battle.MsgId.START_WARRIOR_ARENA_FIGHT,
                CS_UI2Battle.MsgId.START_FAST_WARRIOR_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.GuildBoss, new GameplayGuildBoss(), CS_UI2Battle.MsgId.START_GUILD_BOSS_FIGHT,
                CS_UI2Battle.MsgId.START_GUILD_BOSS_FAST_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.Training, new GameplayTraining(), CS_UI2Battle.MsgId.START_TRAINING_FIGHT,
                CS_UI2Battle.MsgId.START_FAST_TRAINING_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.FriendFight, new GameplayFriendFight(), CS_UI2Battle.MsgId.START_FRIEND_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.FortressMonster, new GameplayFortressMonsterFight(), CS_UI2Battle.MsgId.START_FORTRESS_MONSTER_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.FortressEliteMonster, new GameplayFortressEliteMonsterFight(), CS_UI2Battle.MsgId.START_FORTRESS_ELITE_MONSTER_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.FortressBoss, new GameplayFortressBossFight(), CS_UI2Battle.MsgId.START_FORTRESS_BOSS_FIGHT);

            // These modes have no message id and are started by calling ChangeGameplayAsync
            // directly, not by a UI2Battle start message.
            RegisterGameplayAndMsg(EGameplayType.FastPass, new GameplayFastPass());

            RegisterGameplayAndMsg(EGameplayType.ServerMode, new GameplayServerMode());
            RegisterGameplayAndMsg(EGameplayType.BattleServer, new GameplayBattleServer());

            RegisterGameplayAndMsg(EGameplayType.Sandbox, new FensaVel.Sandbox.GameplaySandbox());

            RegisterGameplayAndMsg(EGameplayType.SyncBattle, new GameplaySyncBattle(), CS_UI2Battle.MsgId.START_SYNC_BATTLE);

            RegisterGameplayAndMsg(EGameplayType.SeniorArean, new GameplaySeniorArena(), CS_UI2Battle.MsgId.START_SENIOR_ARENA_FIGHT);
            RegisterGameplayAndMsg(EGameplayType.MiniFight, new GameplayMiniFight(), CS_UI2Battle.MsgId.START_MINE_FIGHT);


            //全部初始化
            var iter = m_GameplayDict.GetEnumerator();
            while(iter.MoveNext())
            {
                iter.Current.Value.Initialize();
            }

            // Listening starts after both maps are filled, so no start message arrives before its
            // mapping exists.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleMessageUI2Battle, "UI2Battle");

            m_CacheSwitchGameplay = null;
        }

        public void Terminate()
        {
            // After this, OnKeyFrame and OnUpdate do nothing because CurrentGameplay and the
            // pending switch are cleared.
            m_GameplayDict.Clear();
            m_MsgIdMapGameplayDict.Clear();

            CurrentGameplay = null;
            m_CacheSwitchGameplay = null;

            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleMessageUI2Battle, "UI2Battle");
        }

        /// <summary>
        /// The current mode runs its key frame first; only then is a pending switch considered, so
        /// a switch takes effect after that frame's logic. While PreconditionSwitch refuses, the
        /// target stays cached and is retried every key frame; with no current mode it switches at
        /// once.
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnKeyFrame(nFrameDelta);
            }

            //自动切换游戏逻辑
            if (m_CacheSwitchGameplay != null)
            {
                if (CurrentGameplay == null || CurrentGameplay.PreconditionSwitch(m_CacheSwitchGameplay))
                {
                    ChangeGameplay(m_CacheSwitchGameplay);
                    m_CacheSwitchGameplay = null;
                }
            }
        }

        public void OnUpdate()
        {
            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnUpdate();
            }
        }
        #endregion

        #region Private functions for sync skill mode key
        /// <summary>
        /// Calls to this method are compiled in only when SERVER_MODE is defined; pressing P then
        /// requests fast-pass mode.
        /// </summary>
        [System.Diagnostics.Conditional("SERVER_MODE")]
        protected void Debug_ServerMode_SwitchGameplay()
        {
            if (Input.GetKeyDown(KeyCode.P))
            {
                Debug_TriggerFastPassMode();
                Debug.Log("Debug_TriggerFastPassMode");
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        protected void Debug_SwitchGameplay()
        {
        }
        #endregion

        #region Private functions for changing gameplay
        private void RegisterGameplayAndMsg(EGameplayType gameplayType, BaseGameplay gameplay)
        {
            m_GameplayDict.Add((int)gameplayType, gameplay);
        }

        private void RegisterGameplayAndMsg(EGameplayType gameplayType, BaseGameplay gameplay, CS_UI2Battle.MsgId msgId)
        {
            m_GameplayDict.Add((int)gameplayType, gameplay);
            m_MsgIdMapGameplayDict.Add((int)msgId, new GameplayMsgEntity { bIsFastMode = false, TargetGameplay = gameplayType });
        }

        private void RegisterGameplayAndMsg(EGameplayType gameplayType, BaseGameplay gameplay, CS_UI2Battle.MsgId msgId, CS_UI2Battle.MsgId fastModeMsgId)
        {
            m_GameplayDict.Add((int)gameplayType, gameplay);
            m_MsgIdMapGameplayDict.Add((int)msgId, new GameplayMsgEntity { bIsFastMode = false, TargetGameplay = gameplayType });
            m_MsgIdMapGameplayDict.Add((int)fastModeMsgId, new GameplayMsgEntity { bIsFastMode = true, TargetGameplay = gameplayType });
        }

        private bool HandleGameplayMsg(int msgId, MMMessageEventArgs e)
        {
            GameplayMsgEntity msgInfo = null;
            // Fast mode is turned on in the game manager before the switch is queued, so the mode
            // is already in fast pass when it activates.
            if (m_MsgIdMapGameplayDict.TryGetValue(msgId, out msgInfo) && msgInfo != null)
            {
                if (msgInfo.bIsFastMode)
                {
                    HUSingleton<GameManager>.Instance.EnableFastPassMode();
                }

                // Returning true tells HandleMessageUI2Battle not to treat the message as a speed
                // or auto-fight command.
                ChangeGameplayAsync(msgInfo.TargetGameplay, e);
                return true;
            }

            if (HandleSpecialGameplayMsg(msgId, e))
            {
                return true;
            }

            return false;
        }

        private bool HandleSpecialGameplayMsg(int msgId, MMMessageEventArgs e)
        {
            return false;
        }

        private void HandleMessageUI2Battle(object sender, MMMessageEventArgs e)
        {
            // Start messages are consumed by HandleGameplayMsg; other ids go to the switch below,
            // and unknown ids fall through to the current mode.
            if (!HandleGameplayMsg(e.MsgId, e))
            {
                switch (e.MsgId)
                {
                    case (int)CS_UI2Battle.MsgId.CHANGE_FIGHT_SPEED:
                        // The current mode decides whether fight speed may change now; the
                        // requested speed goes to the frame-sync timescale.
                        if (CurrentGameplay.PreconditionChangeFightSpeed())
                        {
                            var realEntity = e as ChangeFightSpeedEventArgs;
                            NotifyChangedFightSpeed(realEntity.Speed);
                        }
                        break;

                    //切换自动/手动
                    case (int)CS_UI2Battle.MsgId.CHANGE_AUTO_FIGHT_STATE:
                        // In fast-pass mode the auto/manual toggle is ignored entirely.
                        if (!HUSingleton<GameManager>.Instance.IsFastPassMode())
                        {
                            if (CurrentGameplay.PreconditionSwitchFightMode())
                            {
                                var realEntity = e as ChangeAutoFightStateEventArgs;
                                if (HUSingleton<TeamManager>.Instance.HostTeam != null)
                                {
                                    // IsAuto true sets the host team to ESkillAIMode.Auto, false
                                    // to Manual; nothing happens if there is no host team.
                                    HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(realEntity.IsAuto ? ESkillAIMode.Auto : ESkillAIMode.Manual);
                                }
                            }
                        }
                        break;
                }
            }


            // Every UI2Battle message, start messages included, also reaches the current mode;
            // since switches happen in OnKeyFrame, this is still the old mode.
            if (CurrentGameplay != null)
            {
                CurrentGameplay.HandleMessageUI2Battle(sender, e);
            }
        }

        private void HandleValueChange()
        {
            // Any WorldInfo change sends the same "Battle2UI" event with 0; it carries no detail
            // of what changed.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Battle2UI");
        }

        public void Debug_TriggerFastPassMode()
        {
            ChangeGameplayAsync(EGameplayType.FastPass);
        }

        //切换逻辑
        public void ChangeGameplayAsync(EGameplayType gameplayType, object userData = null)
        {
            // Game logic is enabled immediately, but the mode itself only changes on a later
            // OnKeyFrame; an unregistered type leaves the pending target null, so no switch
            // happens.
            HUSingleton<GameManager>.Instance.EnableGameLogic(true);

            m_CacheSwitchGameplay = GetGameplayByType(gameplayType);
            if (m_CacheSwitchGameplay != null)
            {
                // User data reaches the target mode now, before it is activated.
                m_CacheSwitchGameplay.UpdateUserDataSync(userData);
            }

            //开启
            if (gameplayType == EGameplayType.Main)
            {
                ChangeFightStatus.SharedInstance.IsFightAvailableNow = true;
                ChangeFightStatus.SharedInstance.IsLastBattleFail = false;
                ChangeFightStatus.SharedInstance.Cast(null);
            }
            else
            {
                ChangeFightStatus.SharedInstance.IsFightAvailableNow = false;
                ChangeFightStatus.SharedInstance.IsLastBattleFail = false;
                ChangeFightStatus.SharedInstance.Cast(null);
            }
        }

        protected void ChangeGameplay(EGameplayType gameplayState)
        {
            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnDeactivate();
            }

            // For an unregistered type the old mode is still deactivated and CurrentGameplay
            // becomes null.
            CurrentGameplay = GetGameplayByType(gameplayState);

            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnActivate();
            }
        }

        protected void ChangeGameplay(BaseGameplay newGameplay)
        {
            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnDeactivate();
            }

            CurrentGameplay = newGameplay;

            if (CurrentGameplay != null)
            {
                CurrentGameplay.OnActivate();
            }
        }

        public BaseGameplay GetGameplayByType(EGameplayType gameplayState)
        {
            BaseGameplay Gameplay = null;
            if (m_GameplayDict.TryGetValue((int)gameplayState, out Gameplay))
            {
                return Gameplay;
            }
            return null;
        }
        #endregion

        #region Private functions for contol fight
        private void NotifyFightBeginEvent()
        {
            //Note: Create fight stats first and then Notify teams fight begin.
            if (CurrentFightStats == null)
            {
                CurrentFightStats = new FightStats();
            }

            if (CurrentGameplay.ShouldRefreshFightStats())
            {
                var selfTeamTag = CurrentGameplay.FightTag;
                // The enemy tag keeps the mode's FightTag and only the self tag is remapped; e.g.
                // AdvFight gives self AdvFightMe and enemy AdvFight, while unlisted tags use the
                // same tag for both sides.
                var enemyTeamTag = selfTeamTag;
                switch (CurrentGameplay.FightTag)
                {
                    case EFightTag.Stage:
                    case EFightTag.Instance:
                    case EFightTag.TowerChallenge:
                    case EFightTag.GuildBoss:
                        selfTeamTag = EFightTag.Me;
                        break;
                    case EFightTag.AdvFight:
                        selfTeamTag = EFightTag.AdvFightMe;
                        break;
                    case EFightTag.FortressMonster:
                    case EFightTag.FortressEliteMonster:
                    case EFightTag.FortressBoss:
                        selfTeamTag = EFightTag.FortressMe;
                        break;
                }
                CurrentFightStats.Initialize(HUSingleton<TeamManager>.Instance.HostTeam, HUSingleton<TeamManager>.Instance.EnemyTeam
                    , selfTeamTag , enemyTeamTag);
            }

            // Teams are told the fight has begun only after stats are ready, so early hits are
            // counted.
            HUSingleton<TeamManager>.Instance.NotifyTeamsFightBegin();
        }

        private void NotifyFightFinishEvent()
        {
            //战斗结束后恢复战斗速度
            NotifyChangedFightSpeed(1.0f);

            if (CurrentGameplay.ShouldRefreshFightStats())
            {
                // The finished stats are published under the "FightStats" blackboard key for the
                // other side of the GS2CS handler.
                GS2CSHandler.BlackBoard.WriteInfo("FightStats", CurrentFightStats);
            }

            HUSingleton<TeamManager>.Instance.NotifyTeamsFightFinish();
        }

        public void NotifyGameplayMsgEvent(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.FightBegin:
                    NotifyFightBeginEvent();
                    break;

                case EGamplayMsg.FightFinish:
                    NotifyFightFinishEvent();
                    break;
            }

            // Outside listeners hear the message after the internal begin/finish handling has run.
            if (OnGameplayMsgEvent != null)
            {
                OnGameplayMsgEvent(msg);
            }
        }

        protected void LoadingFinishHandler()
        {
            // When loading finishes, Main is requested; it activates on the next key frame that
            // allows the switch.
            WorldManager.Instance.ChangeGameplayAsync(EGameplayType.Main);
        }

        protected void ActorDeathHandler(Actor actor)
        {
            // Pairs with the subscription made at birth, so a dead actor's navigation changes no
            // longer reach the current mode.
            actor.Nav.OnNavTypeChangeEvent -= NavTypeChangeHandler;

            if (CurrentGameplay != null)
            {
                CurrentGameplay.ActorDeathHandler(actor);
            }
        }

        protected void ActorBornHandler(Actor actor)
        {
            actor.Nav.OnNavTypeChangeEvent += NavTypeChangeHandler;
        }

        protected void NavTypeChangeHandler(Actor actor)
        {
            if (CurrentGameplay != null)
            {
                CurrentGameplay.NavTypeChangeHandler(actor);
            }
        }

        protected void ApplyDamageHandler(int nDamage, HurtEventMsg msg)
        {
            // There are no stats before the first FightBegin, so damage then is not recorded.
            if (CurrentFightStats == null)
            {
                return; //< 战斗回放模式
            }

            if (!CurrentGameplay.ShouldRefreshFightStats())
            {
                return;
            }

            //1.跳过公会boss受到的召唤物的伤害
            {
                // In guild boss fights, damage to a summon whose invoker is a SpecialBoss is not
                // counted.
                if (CurrentGameplay != null && CurrentGameplay.GameplayType == EGameplayType.GuildBoss)
                {
                    var realTarget = msg.Target as Invoked;
                    if (realTarget != null && realTarget.Invoker is SpecialBoss)
                    {
                        return;
                    }
                }
            }

            //2.缓存击中
            Actor caster = msg.Caster;
            // Damage and healing by a summon are credited to the actor that summoned it.
            Invoked realCaster = caster as Invoked;
            if (realCaster != null)
            {
                caster = realCaster.Invoker;
            }

            int nDamageDeltaValue = 0;
            int nCureDeltaValue = 0;
            // Hurt types not listed add zero to both totals but still reach AddStatsData.
            switch (msg.eHurtType)
            {
                case EHurtType.PhysicalDamage:
                case EHurtType.MagicDamage: //伤害
                    nDamageDeltaValue = nDamage;
                    break;

                case EHurtType.AddHPPhy:
                case EHurtType.AddHPMagic:
                case EHurtType.AddHPConst: //治疗
                    nCureDeltaValue = nDamage;
                    break;
            }

            CurrentFightStats.AddStatsData(caster, nDamageDeltaValue, nCureDeltaValue);
        }

        public void DestroyAllEnemy()
        {
            if (HUSingleton<TeamManager>.Instance.EnemyTeam == null)
                return;

            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }

        public bool CanPauseFrame()
        {
            // Pausing is refused with no current mode or when the local config has AutoChallenge
            // on; otherwise the mode decides.
            if (CurrentGameplay == null)
                return false;
            if (User.Me != null && User.Me.LocalConfig != null && User.Me.LocalConfig.AutoChallenge)
            {
                return false;
            }
            return CurrentGameplay.PreconditionPause();
        }

        public void NotifyChangedFightSpeed(float fightSpeed)
        {
            HUSingleton<FrameSync.FrameSyncManager>.Instance.FightTimescale = fightSpeed;
        }

        public void ResetKillEnemyCounter()
        {
            // Goes through the property, so resetting a non-zero count raises a value change and a
            // "Battle2UI" event.
            WorldManager.Instance.CurrentWorldInfo.KillEnemyCounter = 0;
        }
        #endregion
    }
}
