/*
 * At map start, gives every actor in the owner's area one buff with a damage ratio and a lifetime
 * from config. The handler is subscribed to the world message event on activation and unsubscribed
 * on deactivation, and any message other than map start is ignored.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 伤害减少（场外驻守）
    /// </summary>
    public class FortressFearPotion : BaseSkill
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
                    // Percent becomes a ratio, so config 30 gives 0.3, while the lifetime below is
                    // passed unscaled.
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
