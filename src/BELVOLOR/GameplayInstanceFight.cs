/*
 * Runs the instance fight mode. It fills the dungeon state slots with an instance-specific room
 * entry, puts the host team against the instance's bosses, and acts on the result. On a win it
 * requests win data; on a loss or a flagged win it broadcasts a fight-failure message. Both
 * outcomes act from callbacks handed to StartBulletTime rather than at once.
 */
using MMLib;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
	public class GameplayInstanceFight : GameplayDungeon
	{
		public override EFightTag FightTag
		{
			get
			{
				return EFightTag.Instance;
			}
		}

		public GameplayInstanceFight()
		{
			this.GameplayType = EGameplayType.InstanceFight;
		}
		
		public override FightModule CurFightModule
		{
			get { return FightModule.INSTANCE; }
		}

		/// <summary>
		/// The two settlement slots hold separate instances, so success and failure each keep their
		/// own finish status; every slot except room entry is a shared dungeon or gameplay state.
		/// </summary>
		protected override void SetupStates()
		{
			State = new GameplayDungeon.States();
			State.Activate = InitGameplayState(new GameplayStateActivate());
			State.EnterRoom = InitGameplayState(new InstanceFightStateEnterRoom());
			State.FightPre = InitGameplayState(new DungeonStateFightPre());
			State.Fight = InitGameplayState(new DungeonStateFight());
			State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
			State.FightFailure = InitGameplayState(new GameplayStateSettlement());
			State.ReturnMain = InitGameplayState(new DungeonStateReturnMain());
		}

		protected override void NotifyFightingBegin()
		{
			base.NotifyFightingBegin();
		}

		protected override void NotifyFightingEnd()
		{
			base.NotifyFightingEnd();
		}

		/// <summary>
		/// A win flagged by the anti-cheat check is handled exactly like a loss, with the failure
		/// message tagged with the instance module. Otherwise the host team report is stored under
		/// "TeamReport" on the handler's blackboard first, ahead of ReqInstanceWinData.
		/// </summary>
		protected override void OnEnterFightSuccess()
		{
			base.OnEnterFightSuccess();
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
			{
				if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
				{
					FightFailMsg.SharedInstance.FailedModule = FightModule.INSTANCE;
					FightFailMsg.SharedInstance.Cast(null);
				}
				else
				{
					CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
					CS2GSHandler.ReqInstanceWinData();
				}
			}, 1f, 0.05f);
		}
		/// <summary>
		/// Failure goes straight to the failure message, and nothing is sent to the server from
		/// this method.
		/// </summary>
		protected override void OnEnterFightFailure()
		{
			base.OnEnterFightFailure();
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
			{
				FightFailMsg.SharedInstance.FailedModule = FightModule.INSTANCE;
				FightFailMsg.SharedInstance.Cast(null);
			}, 1f, 0.05f);
		}
	}

	public class InstanceFightStateEnterRoom : DungeonStateEnterRoom
	{
		/// <summary>
		/// The enemy side is a boss team from the instance data, with no pet. It stands on the
		/// battlefield opposite the host: Top when the host is on Bottom, otherwise Bottom.
		/// </summary>
		protected override void CreatePlayers()
		{
			Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
			IInstanceData instanceData = HUSingleton<GameManager>.Instance.GameDataProvider.GetInstanceData();
			HUSingleton<TeamManager>.Instance.CreateHostTeam(instanceData.GetMyHeroes(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, instanceData.GetMyPet(), true);
			var battefield = currentRoom.CurrentBattlefield == EBattlefield.Bottom ? EBattlefield.Top : EBattlefield.Bottom;
			HUSingleton<TeamManager>.Instance.CreateEnemyTeam(instanceData.GetBosses(),
				ETeamType.BossTeam,
				HUSingleton<RoomManager>.Instance.CurrentRoom,
				ECampType.Red, true, battefield, EOriginPosType.Assembly,
				null, null, false);
		}
	}
}
