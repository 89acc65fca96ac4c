/*
 * At battle start, puts two attribute-ratio buffs on the owner. One lowers attribute type config
 * value 1 by config value 0 percent. The other raises type config value 3 by config value 2
 * percent. Both have no flat amount and a lifetime of 0.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 一个属性的x%转为另外一个属性的y%，只能转换成2个属性
    /// </summary>
    public class SpecialityAttrRatioMastery : BaseSkill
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
                        BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[0]);
                        // If the buff manager returns no stack data, its parameters are skipped
                        // and the second buff is still attempted.
                        if (buffData != null)
                        {
                            buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            // The percent becomes a ratio and is negated for the reduction, so a
                            // config value of 20 becomes -0.2.
                            buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                        }

                        buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[1]);
                        if (buffData != null)
                        {
                            buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            // The ratio is positive here, so a config value of 15 becomes 0.15.
                            buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                        }
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
