/*
 * On WorldStarted, this skill applies the configured buff to each actor in the owner's configured
 * area and sets the stack's lifetime from ValueIntArray[0]. Actors for which BuffManager returns
 * no stack are skipped. The subscription follows OnActivate and OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressSilencePotion : BaseSkill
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

				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
			}
		}
	}
}
