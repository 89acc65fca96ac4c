/*
 * On the WorldStarted gameplay message, this skill schedules DoImpact on the frame timer. When the
 * timer fires, every actor in the configured area around the owner gets the configured buff, with
 * a damage-modify ratio and a lifetime taken from config. The world-message subscription lasts
 * from OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressHolyLightWheel : BaseSkill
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

			// ValueIntArray[0] is the delay passed to the timer; the null becomes the userData
			// that DoImpact receives.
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

				// A percent becomes a ratio, so a value of 30 gives 0.3; ValueIntArray[2] sets the
				// stack's lifetime.
				stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
			}
		}
	}
}
