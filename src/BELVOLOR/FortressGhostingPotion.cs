/*
 * On map start, each actor inside the owner's configured area receives one buff carrying a damage
 * ratio and a lifetime taken from config. OnActivate hooks the handler to the world message event,
 * and OnDeactivate unhooks it, so other messages and inactive periods do nothing.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 中毒后，伤害降低（场外驻守）
    /// </summary>
    public class FortressGhostingPotion : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.OnMapStart)
            {
                return;
            }

            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0; i < actors.Count; i++)
            {
                var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                if (stackdata != null)
                {
                    // Config 15 becomes 0.15; the lifetime is passed through unscaled.
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
