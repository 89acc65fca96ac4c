/*
 * After WorldStarted, this skill waits ValueIntArray[0] on the frame timer. It then picks one
 * actor with the area query around the owner and applies an amount equal to a percentage of that
 * actor's max HP. The amount goes through DamageManager.DoHurt with the configured hurt type, and
 * the hit effect is started on the actor. Cleanup cancels the pending call.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressRestoreOrb : BaseSkill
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

			HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], HealLowHPMember, null);
		}

		void HealLowHPMember(System.Object userData)
		{
			var actor = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData);
			if (actor != null)
			{
				// For example, MaxHP 2000 with ValueIntArray[1] at 15 gives RoundToInt(300.0) =
				// 300.
				int nValue = MathUtility.RoundToInt(actor.Attr.MaxHP * Config.ValueIntArray[1] * 0.01f);

				HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, nValue, Config.HurtType, EHurtBy.Skill);

				HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, Config.HitEffectID, false);
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			// This drops a HealLowHPMember call still waiting on the timer.
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(HealLowHPMember);
		}
	}
}
