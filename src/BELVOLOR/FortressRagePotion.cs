/*
 * On WorldStarted, this skill gives each actor in the configured area around the owner a buff set
 * up as a flat attribute change. The amount is ValueIntArray[0], the attribute kind is
 * ValueIntArray[1], and the lifetime is ValueIntArray[2]. The handler is subscribed on activate
 * and unsubscribed on deactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressRagePotion : BaseSkill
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

				stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
				// The ratio is forced to 0 so only the flat amount is set; FortressSteelPotion
				// does the reverse, zeroing the amount and setting the ratio.
				stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0F);
				stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
			}
		}
	}
}
