/*
 * Sets up the guild-battle PVP mode. It puts guild-battle room entry and fight states into the PVP
 * state slots. It builds both teams from the guild-battle data, and it reports the result to the
 * server once the fight ends. GameplayGuildBattle owns the states and the result handling.
 * GuildBattleStateEnterRoom moves to the bottom PVP room, and its CreatePlayers sets up teams,
 * frame data, random seeds and energy before the fight.
 */
using FensaVel.AISystem.FSM;
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
	public class GameplayGuildBattle : GameplayPVP
	{
		public override EFightTag FightTag
		{
			get
			{
				return EFightTag.GuildBattle;
			}
		}

		public GameplayGuildBattle()
		{
			this.GameplayType = EGameplayType.GuildBattle;
		}

		public override FightModule CurFightModule
		{
			get { return FightModule.GUILD_BATTLE; }
		}

		public override void OnActivate()
		{
			base.OnActivate();
		}
		public override void OnDeactivate()
		{
			base.OnDeactivate();
		}
		/// <summary>
		/// Success and failure each get their own settlement instance, so each keeps its own finish
		/// status and events. Only room entry and fight are specific to guild battle; the other
		/// slots use the shared PVP states.
		/// </summary>
		protected override void SetupStates()
		{
			State = new GameplayPVP.States();
			State.Activate = InitGameplayState(new PVPStateActivate());
			State.EnterRoom = InitGameplayState(new GuildBattleStateEnterRoom());
			State.FightPre = InitGameplayState(new PVPStateFightPre());
			State.Fight = InitGameplayState(new GuildBattleStateFight());
			State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
			State.FightFailure = InitGameplayState(new GameplayStateSettlement());
			State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
		}

		/// <summary>
		/// The upload runs inside the callback given to StartBulletTime, not at the moment the
		/// state is entered. A win that the anti-cheat check flags is reported as false even though
		/// this is the success state.
		/// </summary>
		protected override void OnEnterFightSuccess()
		{
			base.OnEnterFightSuccess();
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
			{
				if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
				{
					CS2GSHandler.ReqUploadGuildBattleResult(false, HUSingleton<MapManager>.Instance.GetCurrentMapID());
				}else
				{
					CS2GSHandler.ReqUploadGuildBattleResult(true, HUSingleton<MapManager>.Instance.GetCurrentMapID());	
				}
			}, 1f, 0.05f);
		}
		/// <summary>
		/// A loss always uploads false. The ID sent here comes from the current room's config,
		/// while the success path reads it from MapManager.
		/// </summary>
		protected override void OnEnterFightFailure()
		{
			base.OnEnterFightFailure();
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
			{
				CS2GSHandler.ReqUploadGuildBattleResult(false, HUSingleton<RoomManager>.Instance.CurrentRoom.Config.ID);
			}, 1f, 0.05f);
		}

		public override string ToDescription()
		{
			return "GameplayGuildBattle: " + StateMachine.CurrentState.ToString();
		}
	}

	public class GuildBattleStateEnterRoom : PVPStateEnterRoom
	{
		protected override Room GetPVPRoom()
		{
			return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
		}

		protected override void CreatePlayers()
		{
			Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
			IPVPData pvpData = HUSingleton<GameManager>.Instance.GameDataProvider.GetGuildBattleData();
			HUSingleton<TeamManager>.Instance.CreateHostTeam(pvpData.GetMyHeroes(), currentRoom, ECampType.Blue, true,
				currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, pvpData.GetMyPet(), true);
			// The enemy team takes the other side: a host on Bottom puts the enemy on Top, and any
			// other host side puts it on Bottom.
			var battefield = currentRoom.CurrentBattlefield == EBattlefield.Bottom ? EBattlefield.Top : EBattlefield.Bottom;
			HUSingleton<TeamManager>.Instance.CreateEnemyTeam(pvpData.GetOpponentHeroes(),
				ETeamType.ArenaTeam,
				HUSingleton<RoomManager>.Instance.CurrentRoom,
				ECampType.Red, true, battefield, EOriginPosType.Assembly,
				null, pvpData.GetEnemyPet(), false);
			// Frame data is reset only after both teams exist. Both random generators then get the
			// same seed from the guild-battle data, so their draws start from that seed.
			HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
			var seed = pvpData.GetRandomSeed();
			RandomMaker.FrameRandomer.InitState(seed);
			RandomMaker.RendererRandomer.InitState(seed);
			// Both teams get the same energy setup, with automatic energy increase switched off
			// for each.
			HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
			HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;
			HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
			HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
		}

	}
	class GuildBattleStateFight : PVPStateFight
	{
	}
}
