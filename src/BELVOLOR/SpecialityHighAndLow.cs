/*
 * Runs two buff phases from the battle start message. First it adds two self attribute-ratio buffs
 * lasting config value 0 and schedules AddBuffWhenSecondhalf on the frame timer after that same
 * value, so the second pair arrives when the first pair's lifetime is up. The second pair uses
 * negated ratios and a lifetime of 0. Cleanup cancels the pending timer unless the reason is
 * BeBreak.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 战斗开始时命中提高X%，闪避减少X%，技能加速减少Y%持续Z秒；
    /// 战斗开始Z秒后命中下降X%，闪避提高X%，技能加速提升Y%，持续到战斗结束
    /// </summary>
    public class SpecialityHighAndLow : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.BattleStart:
                    {
                        // One value serves as both the first buffs' lifetime and the timer delay,
                        // which keeps the two phases back to back.
                        int lifeTime = Config.ValueIntArray[0];
                        BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[0]);
                        if (buffData != null)
                        {
                            // The first phase uses config values 1 to 4: ratio 1 on type 2 and
                            // ratio 3 on type 4, each as a percent.
                            buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
                            buffData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
                        }

                        buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[1]);
                        if (buffData != null)
                        {
                            buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
                            buffData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
                        }

                        // The callback is scheduled after the first-phase buffs are added. The
                        // CancelInvoke in Cleanup is the only place here that stops it.
                        HUSingleton<FrameTimerManager>.Instance.Invoke(lifeTime, AddBuffWhenSecondhalf, null);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The second phase takes ratios 5 and 7, negated, on types 6 and 8, so a value 5 of 10
        /// becomes -0.1.
        /// </summary>
        private void AddBuffWhenSecondhalf(object userData)
        {
            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                this, Config.BuffArray[2]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[5] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[6]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                this, Config.BuffArray[3]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[7] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[8]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // 如果是因为被破坏而被清理的，则添加的Buff也应该清理掉，另外buff类型应为中断则清理
            if (reason == ECleanupReason.BeBreak)
            {
                // With BeBreak, the pending second-phase callback is left scheduled.
                return;
            }
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(AddBuffWhenSecondhalf);
        }
    }
}
