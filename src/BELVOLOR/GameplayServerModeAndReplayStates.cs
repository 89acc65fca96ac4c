/*
 * Supplies the room-entry steps for two fights built on the PVP states, plus the ServerMode
 * gameplay that wires its set of states. Each room-entry class names the map to load and moves to
 * a PVP room on the Bottom battlefield. It then builds two hero teams on opposite battlefields,
 * resets frame sync, seeds both random sources from the battle data and fixes each team's energy.
 * The replay variant reads teams, pets, room id and seed from the replay center's arena data when
 * it is entered. The ServerMode variant reads them from ServerModeManager.CurrentBattleData and
 * creates no pets.
 */
using MMLib;

namespace BELVOLOR
{
    #region Replay
    //加载地图，创建角色
    class ReplayStateEnterRoom : PVPStateEnterRoom
    {
        /// <summary>
        /// Arena replay data fetched in OnEnter. CurrentLoadMap and CreatePlayers dereference it,
        /// so they rely on OnEnter having run first.
        /// </summary>
        private IReplayData m_ReplayData;

        public override void OnEnter()
        {
            IReplayCenter rc = HUSingleton<GameManager>.Instance.GameDataProvider.GetReplayCenter();
            m_ReplayData = rc.GetArenaReplayData();
            // The data is stored before the base entry runs, so any base step that reaches the
            // overrides below finds it already set.
            base.OnEnter();
        }


        //进入回放专门的地图
        protected override Map CurrentLoadMap
        {
            get
            {
                // 用RoomId作为MapID给用户回放
                Map map = HUSingleton<MapManager>.Instance.GetMapByID(m_ReplayData.RoomId);
                // When no map matches the stored RoomId, the id that missed is logged and the
                // Arena-type map requested with 0 is used instead.
                if (map == null)
                {
                    //下载不到地图的时候，为了兼容老的数据，就使用默认地图
                    MMLogger.LogError("<color=red>old replay , map id not exist,use defult: </color>" + m_ReplayData.RoomId);
                    map = HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, 0);
                }
                return map;
            }
        }

        //进入回放专门的房间
        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            IActorInfo[] heroesA = m_ReplayData.GetTeamA();
            IActorInfo[] heroesB = m_ReplayData.GetTeamB();
            int seed = m_ReplayData.RandomSeed;
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(heroesA, room, ECampType.Blue, true, room.CurrentBattlefield, true, EOriginPosType.Assembly, null, m_ReplayData.GetTeamAPet(), true);
            // Team B takes the battlefield opposite team A's: if the current one is Bottom, B goes
            // to Top, and the other way round.
            EBattlefield bf = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(heroesB, room, ECampType.Red, true, bf, false, EOriginPosType.Assembly, null, m_ReplayData.GetTeamBPet(), false);

            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();   //根据种子创建阵容，初始化随机数
            // Both the frame and the renderer random sources get the same stored seed after the
            // teams exist, so draws from here on start from the seed carried by the data.
            RandomMaker.FrameRandomer.InitState(seed);
            RandomMaker.RendererRandomer.InitState(seed);

            // 设置能量
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false; //阿拉丁乘以2这个技能，导致第二波能量增加不对，所以去掉了
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            // Energy increase is switched off for both teams, not only the host.
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }

    // 回放战斗
    public class ReplayStateFight : PVPStateFight
    {

    }

    // 返回回放主界面
    public class ReplayStateReturnMain : PVPStateReturnMain
    {

    }

    // 好友切磋战斗中间件流程
    public class GameplayServerMode : GameplayPVP
    {
        public override EFightTag FightTag { get { return EFightTag.Replay; } }
        public GameplayServerMode()
        {
            GameplayType = EGameplayType.ServerMode;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.REPLAY; }
        }

        /// <summary>
        /// Mixes shared PVP states with the ServerMode room entry and the replay return step.
        /// Success and failure each get their own GameplayStateSettlement instance.
        /// </summary>
        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState<PVPStateActivate>(new PVPStateActivate());
            State.EnterRoom = InitGameplayState<ServerModeStateEnterRoom>(new ServerModeStateEnterRoom());
            State.FightPre = InitGameplayState<PVPStateFightPre>(new PVPStateFightPre());
            State.Fight = InitGameplayState<PVPStateFight>(new PVPStateFight());
            State.FightSuccess = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState<ReplayStateReturnMain>(new ReplayStateReturnMain());
            State.FightFailure = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
        }
        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            // ServerModeManager hears of the win only after the base success handling has run.
            HUSingleton<ServerModeManager>.Instance.NotifyFightSuccess();
        }
        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            // Likewise, the loss is reported after the base failure handling.
            HUSingleton<ServerModeManager>.Instance.NotifyFightFailure();
        }

        public override string ToDescription()
        {
            return "GameplayServerMode: " + StateMachine.CurrentState.ToString();
        }
    }

    // 好友切磋createPlayer
    class ServerModeStateEnterRoom : PVPStateEnterRoom
    {
        protected override Map CurrentLoadMap
        {
            get
            {
                // Loads the Arena map requested with -1, unlike the replay path, which looks the
                // map up by room id.
                return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, -1);
            }
        }

        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var data = HUSingleton<ServerModeManager>.Instance.CurrentBattleData;
            IActorInfo[] heroesA = data.TeamAHeroes;
            IActorInfo[] heroesB = data.TeamBHeroes;
            int seed = data.RandomSeed;
            // Same layout as the replay version, but both teams are created with a null pet.
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(heroesA, room, ECampType.Blue, true, room.CurrentBattlefield, 
                true, EOriginPosType.Assembly, null, null, true);
            EBattlefield bf = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(heroesB, room, ECampType.Red, true, bf, 
                false, EOriginPosType.Assembly, null, null, false);

            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();   //根据种子创建阵容，初始化随机数
            RandomMaker.FrameRandomer.InitState(seed);
            RandomMaker.RendererRandomer.InitState(seed);

            // 设置能量
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false; //阿拉丁乘以2这个技能，导致第二波能量增加不对，所以去掉了
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
    #endregion
}
