/*
 * When a battle starts, the owner gets a buff that lowers an attribute ratio by ValueIntArray[1]
 * percent for ValueIntArray[0]. At the same moment a frame timer of that same length starts, and
 * its callback adds a second buff that raises the ratio by ValueIntArray[2] percent. OnActivate
 * and OnDeactivate pair the subscription to world gameplay messages, and Cleanup cancels the
 * pending timer.
 */
namespace BELVOLOR
{
    public class SpecialityLowAndHigh : BaseSkill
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
            if (EGamplayMsg.BattleStart != msg) return;

            // One config value serves as both the first buff's lifetime and the timer delay.
            int nLifeTime = Config.ValueIntArray[0];
            BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[0]);
            if (addData != null)
            {
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The percent is negated, so ValueIntArray[1] = 20 gives a ratio of -0.2.
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, (-Config.ValueIntArray[1]*0.01f));
                addData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                addData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
            }

            //计时器
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(nLifeTime, AddBuffWhenSecondhalf);
        }

        void AddBuffWhenSecondhalf(object userData)
        {
            BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[1]);
            if (addData != null)
            {
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // This one is not negated, so ValueIntArray[2] = 15 gives +0.15.
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                addData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // A BeBreak cleanup leaves the pending timer in place, while every other reason
            // cancels it.
            if (reason == ECleanupReason.BeBreak) return;
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(AddBuffWhenSecondhalf);
        }
    }
}
