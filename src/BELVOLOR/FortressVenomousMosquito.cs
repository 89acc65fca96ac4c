/*
 * On WorldStarted, this skill applies the configured buff to each actor in the owner's area. Each
 * stack gets a hurt type, a hurt percent from ValueIntArray[0], a zeroed extra value and an
 * ignore-lifetime flag. Subscription spans OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressVenomousMosquito : BaseSkill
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

				// The enum is cast because it is passed as an int-keyed parameter.
				stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
				// This stays an integer percent here and is not scaled by 0.01 like the ratio
				// params elsewhere.
				stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.ValueIntArray[0]);
				stackData.SetExtraParam(EStackIntParam.nExtraValue1, 0);
				stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
			}
		}
	}
}
