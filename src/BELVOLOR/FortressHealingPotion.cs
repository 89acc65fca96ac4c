/*
 * At map start, gives every actor in the owner's area a buff that scales healing by a configured
 * ratio for a configured lifetime. The handler is added to the world message event on activation
 * and removed on deactivation, and it ignores every message except map start.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 治疗效果增加（场内生效，可叠加）（场外驻守）
    /// </summary>
    public class FortressHealingPotion : BaseSkill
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
                    // Config 20 becomes a heal ratio of 0.2.
                    stackdata.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
