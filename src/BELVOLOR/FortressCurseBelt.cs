/*
 * At map start, schedules a frame timer using the first config value. When the timer fires, every
 * actor then in the owner's area gets a ratio buff with a configured lifetime. Cleanup cancels the
 * pending timer so it cannot fire after teardown, and the message handler is attached on
 * activation and detached on deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 每秒诅咒（场外驻守）
    /// </summary>
    public class FortressCurseBelt : BaseSkill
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

            // ValueIntArray[0] is only the timer argument, so the ratio and lifetime sit at
            // indices 1 and 2.
            FrameTimerManager.Instance.Invoke(Config.ValueIntArray[0], DoImpact);
        }

        private void DoImpact(object userData)
        {
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0; i < actors.Count; i++)
            {
                var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                if (stackdata != null)
                {
                    // Config 30 becomes 0.3.
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cancelling here stops a timer scheduled at map start from calling DoImpact on a
            // cleaned-up skill.
            FrameTimerManager.Instance.CancelInvoke(DoImpact);
        }
    }
}
