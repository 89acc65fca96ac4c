/*
 * On WorldStarted, this skill gives each actor in the owner's configured area the configured buff,
 * with a negative attribute ratio and a timed lifetime. Actors without a returned stack are
 * skipped. The handler is registered only between OnActivate and OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressWeakCandle : BaseSkill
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

			var actorManager = HUSingleton<ActorManager>.Instance;
			Actor[] actors = actorManager.FindActorsByArea(m_Owner, Config.AreaData).ToArray();
			foreach (var actor in actors)
			{
				var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);

				if (stackData == null)
					continue;

				stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
				// The percent is negated, so a configured 10 becomes a ratio of -0.1, the opposite
				// sign of FortressSmartPotion's ratio.
				stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
			}
		}
	}
}
