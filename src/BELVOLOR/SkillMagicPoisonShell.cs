/*
 * Passive that, before battle starts, schedules DoCreateShell after a frame delay. That call adds
 * a shield buff to the owner and stores the hurt type, hurt percent, a second buff id and an extra
 * value in its stack data. Cleanup cancels the delayed call if it has not fired yet.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 毒秽护盾（刚毅）
    /// 流程：战斗开始->创建护盾(buff)
    /// </summary>
    public class SkillMagicPoisonShell : BaseSkill
    {
        protected bool m_bHasShell;

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayJalvonorHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayJalvonorHandler;
        }

        protected void GameplayJalvonorHandler(EGamplayMsg jalvonor)
        {
            switch (jalvonor)
            {
                case EGamplayMsg.BeforeBattleStart:
                    {
                        // ValueIntArray[0] is already whole, so rounding leaves it as the frame
                        // delay.
                        HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueIntArray[0]), DoCreateShell);
                    }
                    break;
            }
        }

        /// <summary>
        /// 创建护盾
        /// </summary>
        private void DoCreateShell(object userData)
        {
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.BuffArray[1]);
                stackData.SetExtraParam(EStackIntParam.nExtraValue2, Config.ValueIntArray[1]);
                // Lifetime is ignored and set to 0, so the shield does not time out on its own.
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoCreateShell);
        }
    }
}
