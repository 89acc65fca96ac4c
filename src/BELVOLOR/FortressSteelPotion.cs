/*
 * On WorldStarted, this skill buffs each actor in the owner's configured area with a percentage
 * change to one attribute. The flat amount is zeroed, the ratio is ValueIntArray[0] / 100, the
 * attribute kind is ValueIntArray[1], and the lifetime is ValueIntArray[2]. The subscription is
 * tied to OnActivate and OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressSteelPotion : BaseSkill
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

                // The flat part is explicitly set to 0 so only the ratio is set;
                // FortressRagePotion zeroes the ratio instead.
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // A configured 20 becomes a ratio of 0.2.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01F);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
