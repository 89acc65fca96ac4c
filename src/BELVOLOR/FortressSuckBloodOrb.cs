/*
 * On WorldStarted, this skill gives each actor in the owner's configured area the configured buff,
 * with a damage-modify ratio from config. The stack is flagged to ignore its lifetime. The setup
 * matches FortressHealingRune except that it sets a damage ratio where that one sets a heal ratio.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressSuckBloodOrb : BaseSkill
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

				// A percent becomes a ratio: 50 gives 0.5.
				stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
				stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
			}
		}
	}
}
