/*
 * Low-HP trigger skill that narrows which actors the base class accepts. It admits only
 * non-Invoked actors in the owner's camp, and only while fewer than ValueIntArray[2] have
 * triggered. Each triggered actor gets a buff carrying the skill's hurt percent, hurt type,
 * lifetime and an effect id.
 */
using MMLib;

namespace BELVOLOR {
    //肉体再生
    public class SkillBodyRegeneration : SkillTemplateTriggerLowHP {

        protected override bool ShouldDelectionHPChange(Actor actor) {
            if (actor.UnitTargetType == EUnitTargetType.Invoked) {
                return false;
            }

            if (actor.CampType != this.m_Owner.CampType) {
                return false;
            }
            //限行数量
            if (m_TriggerActorList.Count >= Config.ValueIntArray[2]) {
                return false;
            }
            return base.ShouldDelectionHPChange(actor);
        }

        protected override void OnTriggerEvent(Actor actor) {
            base.OnTriggerEvent(actor);
            //构造Buff
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, actor,
                this, Config.BuffArray[0]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);//伤害系数
                stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);//伤害类型
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);//存活时长
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);//随从出现特效
            }
        }
    }
}
