/*
 * On map start, every actor in the owner's area gets one buff with a heal ratio and a lifetime
 * read from config. The handler joins the world message event in OnActivate and leaves it in
 * OnDeactivate, and it skips every other message type.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 收到的治疗效果增加（或降低）（场外驻守）
    /// </summary>
    public class FortressModifyReceiveHeal : BaseSkill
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
                    // Config 10 becomes 0.1, and a negative config value keeps its sign.
                    stackdata.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
