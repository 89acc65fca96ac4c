/*
 * At battle start, adds buffs from config buffs 0 and 1 to the owner. Each carries a damage-modify
 * ratio taken from config values 0 and 1 as percents, with a lifetime of 0. Any stack the buff
 * manager fails to create is left without parameters.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 对敌方造成的伤害将增加后续回复值的x%，增加的幅度会叠加
    /// </summary>
    public class SpecialityBloodThirst : BaseSkill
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
                        if (buffData != null)
                        {
                            // The percent becomes a ratio, so a config value of 25 becomes 0.25.
                            buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                        }

                        // The second buff does not depend on the first; it is added even when the
                        // first returned null.
                        buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[1]);
                        if (buffData != null)
                        {
                            buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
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
