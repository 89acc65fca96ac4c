/*
 * On WorldStarted, this skill gives each actor in the configured area around the owner the
 * configured buff. The buff has a percentage attribute ratio and a lifetime, both from config. The
 * subscription runs from OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressManiaPotion : BaseSkill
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

				// ValueIntArray[0] is a percent (15 becomes 0.15); ValueIntArray[1] is the
				// lifetime.
				stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
			}
		}
	}
}
