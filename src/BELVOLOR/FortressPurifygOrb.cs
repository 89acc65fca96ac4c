/*
 * On WorldStarted, this skill waits ValueIntArray[0] on the frame timer. It then strongly dispels
 * debuff-status buffs from the single actor that the area query picks around the owner. Cleanup
 * cancels a pending DoImpact along with the base cleanup.
 */
using MMLib;
namespace BELVOLOR
{
	public class FortressPurifygOrb : BaseSkill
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

			HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoImpact, null);
		}

		void DoImpact(System.Object userData)
		{
			// This is a single-actor lookup; if it finds nobody, the impact does nothing.
			var actor = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData);
			if(actor != null)
			{
				actor.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoImpact);
		}
	}
}
