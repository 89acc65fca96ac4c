/*
 * Specializes the dungeon gameplay flow for sandbox mode. It tags fights as Sandbox and installs a
 * state set with a sandbox room-entry state. It reports activation, deactivation, fight start,
 * success and failure by casting SandboxFightMsgId events with the "Sandbox2UI" string. Each
 * override also calls its base implementation, so base behavior runs alongside these
 * notifications.
 */
using UnityEngine;
using MMLib;
using FensaVel;
using BELVOLOR;

namespace FensaVel.Sandbox
{
	public class GameplaySandbox : GameplayDungeon
	{
		/// <summary>
		/// The explicit numbers are the int event IDs cast through MMMessageSystem, so changing
		/// them changes what receivers get.
		/// </summary>
		public enum SandboxFightMsgId
		{
			OnActivate	= 0,
			OnDeactive	= 1,
			FightBegin	= 2,
			FightSuccess	= 3,
			FightFailure	= 4,
		}

		//战斗标签

		public override EFightTag FightTag
		{
			get
			{
				return EFightTag.Sandbox;
			}
		}

		//========================================================================================
		public GameplaySandbox() : base()
		{
			GameplayType = EGameplayType.Sandbox;
		}

		public override void OnActivate()
		{
			base.OnActivate();
			
			MMLogger.Log("GameplaySandbox OnActivate");

			HUSingleton<MMMessageSystem>.Instance.CastEvent((int)SandboxFightMsgId.OnActivate, "Sandbox2UI");
		}
		
		public override void OnDeactivate()
		{
			base.OnDeactivate();

			// Leaving the sandbox re-enables game logic and keeps GameManager in Sandbox mode.
			HUSingleton<GameManager>.Instance.EnableGameLogic(true);
			
			HUSingleton<GameManager>.Instance.Mode = GameMode.Sandbox;
			
			MMLogger.Log("GameplaySandbox OnDeactivate");

			HUSingleton<MMMessageSystem>.Instance.CastEvent((int)SandboxFightMsgId.OnDeactive, "Sandbox2UI");
		}

		//创建副本状态集
		protected override void SetupStates()
		{
			State = new BELVOLOR.GameplayDungeon.States();

			State.Activate			= InitGameplayState(new GameplayStateActivate());
			State.EnterRoom			= InitGameplayState(new SandboxStateEnterRoom());
			State.FightPre			= InitGameplayState(new BELVOLOR.DungeonStateFightPre());
			State.Fight				= InitGameplayState(new DungeonStateFight());
			// Success and failure each get their own GameplayStateSettlement instance rather than
			// sharing one.
			State.FightSuccess		= InitGameplayState(new GameplayStateSettlement());
			State.FightFailure		= InitGameplayState(new GameplayStateSettlement());
			State.ReturnMain		= InitGameplayState(new GameplayStateTransit());
		}


		// 副本战斗开始
		protected override void NotifyFightingBegin()
		{
			// Here the event is cast before the base call, unlike success and failure, where the
			// base runs first.
			HUSingleton<MMMessageSystem>.Instance.CastEvent((int)SandboxFightMsgId.FightBegin, "Sandbox2UI");
			
			MMLogger.Log("战斗开始");
			base.NotifyFightingBegin();
		}


		// 进入战斗成功状态
		protected override void OnEnterFightSuccess()
		{
			base.OnEnterFightSuccess();

			HUSingleton<MMMessageSystem>.Instance.CastEvent((int)SandboxFightMsgId.FightSuccess, "Sandbox2UI");
			
			MMLogger.Log("挑战成功");
		}
		
		// 进入战斗失败状态
		protected override void OnEnterFightFailure()
		{
			base.OnEnterFightFailure();
			
			HUSingleton<MMMessageSystem>.Instance.CastEvent((int)SandboxFightMsgId.FightFailure, "Sandbox2UI");
			
			MMLogger.Log("挑战失败");
		}

		public override string ToDescription()
		{
			return "GameplaySandbox: " + StateMachine.CurrentState.ToString();
		}
	}
}
