/*
 * Runs a scripted camera fight as a PVP-style gameplay whose content is chosen by the Storyboard
 * field. Initialize creates the GPFightCinemaBlackboard, stores it under its KEY and passes the
 * same object to CinemaManager. OnActivate copies Storyboard into that blackboard, where the
 * enter-room state and OnKeyFrame read it. Activation also hides specific UI and scene objects and
 * turns on sandbox team mode; OnDeactivate terminates CinemaManager and undoes both. Fight speed
 * changes and fight mode switches are refused.
 */
using Gamelogic;
using FensaVel.Sandbox;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayFightCinema : GameplayPVP
	{
		public enum ECameraStoryboard
		{
			None,
			C1,
			C2,
			C3,
			C4,
			C5,
			C6,
			C7,
			C8,
			C9,
			C10,
			C11,
			C12,
			Monster1,
			Monster2,
			Monster3,
			Monster4,
			Max
		}

		/// <summary>
		/// Must be set before OnActivate, which copies it into the blackboard; code that reads the
		/// blackboard does not see later changes.
		/// </summary>
		public ECameraStoryboard Storyboard;


		/// <summary>
		/// Cleared on each activation.
		/// </summary>
		protected bool m_UpdateTimescaleOnce;

		/// <summary>
		/// Hold the objects hidden by OnActivate, so OnDeactivate shows those same instances again
		/// instead of searching by name.
		/// </summary>
		private GameObject m_HiddenUICanvas;
		private GameObject m_HiddenCanvas;
		private GameObject m_HiddenSceneRoot;

		public override EFightTag FightTag
		{
			get
			{
				return EFightTag.FightCinema;
			}
		}

		public GameplayFightCinema()
		{
			GameplayType = EGameplayType.FightCinema;
		}

		public override FightModule CurFightModule
		{
			get
			{
				return FightModule.ARENA;
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			// The blackboard must be registered here because the enter-room state and OnKeyFrame
			// look it up under KEY. CinemaManager receives the same instance, so a write through
			// either reference is visible to both.
			GPFightCinemaBlackboard info = new GPFightCinemaBlackboard();
			StateMachine.BlackBoard.WriteInfo(GPFightCinemaBlackboard.KEY, info);
			MMLib.HUSingleton<CinemaManager>.Instance.Initialize(info, this);
		}

		public override void OnActivate()
		{
			base.OnActivate();
			StateMachine.BlackBoard.GetInfo<GPFightCinemaBlackboard>(GPFightCinemaBlackboard.KEY).CurrentStoryboard = Storyboard;
            // Only root-level objects with these exact names are hidden, and OnDeactivate shows
            // the same objects again.
            GameObject ugui = m_HiddenUICanvas = GameObject.Find("UICanvas");
            if(ugui != null)
            {
                ugui.SetActive(false);
            }
            ugui = m_HiddenCanvas = GameObject.Find("Canvas");
            if (ugui != null)
            {
                ugui.SetActive(false);
            }
            GameObject obj = m_HiddenSceneRoot = GameObject.Find("s_1_m");
            if (obj != null)
            {
                if (obj.transform.parent == null)
                {
                    obj.SetActive(false);
                }
            }
            m_UpdateTimescaleOnce = false;
			MMLib.HUSingleton<SandboxWnd>.Instance.TeamMode = true;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			MMLib.HUSingleton<CinemaManager>.Instance.Terminate();
            GameObject ugui = m_HiddenUICanvas;
            if (ugui != null)
            {
                ugui.SetActive(true);
            }
            ugui = m_HiddenCanvas;
            if (ugui != null)
            {
                ugui.SetActive(true);
            }
            GameObject obj = m_HiddenSceneRoot;
            if (obj != null)
            {
                if (obj.transform.parent == null)
                {
                    obj.SetActive(true);
                }
            }
            MMLib.HUSingleton<SandboxWnd>.Instance.TeamMode = false;
		}

		protected override void SetupStates()
		{
			// Only the enter-room state is cinema specific; success and failure both use
			// GameplayStateSettlement, and the remaining states are the PVP ones.
			State = new States();
			State.Activate = InitGameplayState(new PVPStateActivate());
			State.EnterRoom = InitGameplayState(new FightCinemaStateEnterPVPRoom());
			State.FightPre = InitGameplayState(new PVPStateFightPre());
			State.Fight = InitGameplayState(new PVPStateFight());
			State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
			State.FightFailure = InitGameplayState(new GameplayStateSettlement());
			State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
		}

		protected override void OnEnterFightSuccess()
		{
			base.OnEnterFightSuccess();
			// In this override, the outcome is reported only through the error log.
			Debug.LogError("挑战成功");
		}

		protected override void OnEnterFightFailure()
		{
			base.OnEnterFightFailure();
			Debug.LogError("挑战失败");
		}

		public override string ToDescription()
		{
			return "GameplayFightCinema: " + StateMachine.CurrentState.ToString();
		}

		public override void OnKeyFrame(int nFrameDelta)
		{
			base.OnKeyFrame(nFrameDelta);
			GPFightCinemaBlackboard info = StateMachine.BlackBoard.GetInfo<GPFightCinemaBlackboard>(GPFightCinemaBlackboard.KEY);
			if (info != null)
			{
				// The indexer returns null when no entity is registered for the current
				// storyboard, so both the entity and its callback are checked before the call.
				GPFightCinemaEntity gPFightCinemaEntity = info[info.CurrentStoryboard];
				if (gPFightCinemaEntity != null && gPFightCinemaEntity.OnKeyframeEvent != null)
				{
					gPFightCinemaEntity.OnKeyframeEvent();
				}
			}
		}

		/// <summary>
		/// Returning false refuses fight speed changes for the whole cinema; the next override does
		/// the same for fight mode switches.
		/// </summary>
		public override bool PreconditionChangeFightSpeed()
		{
			return false;
		}

		public override bool PreconditionSwitchFightMode()
		{
			return false;
		}
	}
}
