/*
 * At map start, gives every actor in the owner's area one buff with an attribute ratio from
 * config, set to ignore its lifetime. The handler is added to the world message event on
 * activation and removed on deactivation, so nothing happens while the skill is inactive.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 无视死亡属性增加（场外驻守）
    /// </summary>
    public class FortressSuperPocketWatch : BaseSkill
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
                //	无视死亡
                var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                if (stackdata != null)
                {
                    // Config 50 becomes a ratio of 0.5.
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);	//无视存活时间
                    // Lifetime is left at 0 because the flag above makes the buff ignore it.
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
