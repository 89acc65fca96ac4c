/*
 * Once battle starts, picks one actor in the configured area on a timer, plays an effect above it,
 * and after a delay damages that same actor. The gameplay message subscription lasts from
 * OnActivate to OnDeactivate. EnterBattle schedules DoImpact through the frame timer. DoImpact
 * then schedules DoDamage with the chosen actor as user data, and Cleanup cancels both pending
 * callbacks.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillGreedy : BaseSkill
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
			switch (msg)
			{
				case EGamplayMsg.EnterBattle:
				{
					// Schedules DoImpact using the timing values ValueIntArray[0] and
					// ValueIntArray[1].
					HUSingleton<FrameTimerManager>.Instance.InvokeTime(Config.ValueIntArray[0], Config.ValueIntArray[1], 0, DoImpact);
				}
				break;
			}
		}

        private void DoImpact(object userData)
        {
			var target = HUSingleton<ActorManager>.Instance.FindActorByArea(Owner, Config.AreaData);
			if (target == null)
            {
                return;
            }

			// The effect spawns ValueFloatArray[0] units above the target's position.
			var pos = target.Position + TrueSync.TSVector3.up * Config.ValueFloatArray[0];
            var dir = target.Position;
			HUSingleton<EffectManager>.Instance.StartEffect(Owner, pos, dir, TrueSync.TSQuaternion.identity, Config.EffectArray[0]);
            // The target travels as user data, so the delayed damage after ValueIntArray[2] hits
            // the actor chosen here.
            HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[2], DoDamage, target);
        }

        private void DoDamage(object userData)
        {
			var target = userData as Actor;
			// Returns early when the user data is null or not an Actor.
			if (target == null)
			{
                return;
			}

			HUSingleton<DamageManager>.Instance.DoHurt(Owner, target, Config.SkillHurtPercent, Config.HurtType);
			HUSingleton<EffectManager>.Instance.StartEffect(Owner, target, Config.HitEffectID);
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoImpact);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
		}
	}
}
