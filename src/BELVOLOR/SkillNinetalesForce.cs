/*
 * When the battle starts, this skill adds a buff to the owner that gives a flat attribute bonus,
 * with value, type and lifetime read from config. The buff's lifetime is flagged to ignore
 * lifetime modifiers. The subscription lasts from OnActivate to OnDeactivate.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 九尾之力：比赛开始时获得属性加成，持续时间不受修正。
    /// </summary>
    public class SkillNinetalesForce : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // This must mirror the subscription in OnActivate, or the handler would keep firing
            // after the skill is deactivated.
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            // Other messages are ignored. Each BattleStart received while the skill is active adds
            // the buff again.
            if (msg != EGamplayMsg.BattleStart)
            {
                return;
            }

            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio,0);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                // A value of 1 marks the lifetime as exempt from modification.
                buffData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime,1);
            }
        }
    }
}
