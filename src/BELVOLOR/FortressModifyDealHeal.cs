/*
 * When the map starts, each actor found in the owner's area gets one buff with a heal ratio and
 * lifetime from config. Subscription to the world message event begins in OnActivate and ends in
 * OnDeactivate, so the handler runs only while the skill is active.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 治疗效果增加（或降低）（场外驻守）
    /// </summary>
    public class FortressModifyDealHeal : BaseSkill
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
                    // The sign comes from config, so -30 gives -0.3.
                    stackdata.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
