/*
 * On WorldStarted, this skill schedules DoImpact to run after ValueIntArray[0] on the frame timer.
 * DoImpact applies the configured buff to each actor in the owner's configured area, with a
 * lifetime of ValueIntArray[1]. Cleanup cancels a DoImpact that has not fired yet. The
 * world-message subscription spans OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressSilenceSenyera : BaseSkill
	{
		public override void OnActivate()
		{
			base.OnActivate();
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
		}

		protected void GameplayMsgHandler(EGamplayMsg msg)
		{
			if (msg != EGamplayMsg.WorldStarted)
				return;

			// The null is passed through as DoImpact's unused userData.
			HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoImpact, null);
		}

		void DoImpact(System.Object userData)
		{
			var actorManager = HUSingleton<ActorManager>.Instance;
			Actor[] actors = actorManager.FindActorsByArea(m_Owner, Config.AreaData).ToArray();
			foreach (var actor in actors)
			{
				var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);

				if (stackData == null)
					continue;

				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoImpact);
		}
	}
}
