/*
 * A passive skill that gives its owner an attribute buff with nIgnoreLifeTime set, after a delay.
 * The start-of-game message schedules DoModifyAttribute on the frame timer after ValueIntArray[0].
 * Cleanup cancels that call if it is still waiting.
 */
namespace BELVOLOR
{
    public class SkillOrdinaryBlow : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.on_start_game)
            {
                return;
            }

            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoModifyAttribute);
        }

        protected void DoModifyAttribute(object userData)
        {
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // ValueIntArray[1] is a percent ratio (15 becomes 0.15) applied to the attribute
                // type in ValueIntArray[2], with a flat value of 0.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cancelling here stops a queued DoModifyAttribute from adding the buff after the
            // skill has been cleaned up.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoModifyAttribute);
        }
    }
}
