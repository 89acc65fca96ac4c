/*
 * At map start, gives every actor in the owner's area one buff holding an integer extra value and
 * a damage ratio, set to ignore its lifetime. The handler is attached to the world message event
 * on activation and detached on deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 减少身上诅咒（场外驻守）
    /// </summary>
    public class FortressFlameHelmet : BaseSkill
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
                    // This integer config value is stored as is; only the next one is scaled, so
                    // config 40 becomes 0.4.
                    stackdata.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);	//无视存活时间
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
