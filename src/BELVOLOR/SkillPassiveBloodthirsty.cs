/*
 * Passive that rewards kills. It subscribes one handler to both the owner's kill event and assist
 * event. For each kill or assist while the owner is alive, it calls ForceStartCoolDown(0, true) on
 * the owner's skill component and adds two self-buffs that share the lifetime ValueIntArray[0].
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-嗜血
    /// </summary>
    public class SkillPassiveBloodthirsty : BaseSkill
    {
        /// <summary>
        /// 技能激活
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();
            // Kills and assists share one handler, so both give the same reward.
            m_Owner.OnKillEnemyEvent += OnKillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent += OnKillEnemyHandler;
        }

        /// <summary>
        /// 技能注销
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Unsubscribes the same handler from both events that OnActivate joined.
            m_Owner.OnKillEnemyEvent -= OnKillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= OnKillEnemyHandler;
        }

        protected void OnKillEnemyHandler(Actor deadActor)
        {
            if (m_Owner.IsLogicDeath())
            {
                // 自己死亡时不处理
                return;
            }
            // Runs before the buffs and for every kill or assist. A null buff result does not skip
            // it.
            m_Owner.Skill.ForceStartCoolDown(0, true);
            // 加攻击速度buff
            BuffStackData data;
            data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if(data != null)
            {
                data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
                // Ratio buff: ValueIntArray[1] is a percentage, so 30 becomes 0.3. The flat part
                // is zeroed, and the attribute comes from ValueIntArray[2].
                data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                data.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
            }
            // 加移速buff
            data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (data != null)
            {
                data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
                data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                // Flat buff: ValueIntArray[3] is added directly to the attribute in
                // ValueIntArray[4], with no ratio.
                data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[3]);
                data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
            }
        }
    }
}
