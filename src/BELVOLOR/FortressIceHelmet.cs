/*
 * On WorldStarted, this skill applies the configured buff to each actor in the owner's configured
 * area. Each stack is set up as a flat change to one attribute: the amount is ValueIntArray[0]
 * negated, the attribute kind is ValueIntArray[1], and the ratio is zero. The lifetime is ignored.
 * Handlers are attached in OnActivate and detached in OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressIceHelmet : BaseSkill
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

				// Negation stores a configured 20 as -20.
				stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
				// The ratio is set to 0 so the stack carries only the flat amount, not a
				// percentage.
				stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0F);
				stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
				stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
			}
		}
	}
}
