/*
 * On map start, every actor in the owner's area receives one buff carrying a damage ratio and a
 * second ratio negated from config, flagged to ignore its lifetime. The handler is subscribed to
 * the world message event on activation and unsubscribed on deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 中毒后，伤害增加（场外驻守）
    /// </summary>
    public class FortressCrushGloves : BaseSkill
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
                    // Config 10 becomes a ratio of 0.1.
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    // Negated here, so config 20 is stored as -0.2.
                    stackdata.SetExtraParam(EStackFloatParam.fExtraValue1, -Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);	//无视存活时间
                    // Zero lifetime goes with the ignore-lifetime flag set just above.
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
