/*
 * Passive skill that treats the owner's kills and assists alike. Both events call the same
 * handler, which calls the owner's ForceStartCoolDown with index 0 and adds a self buff carrying
 * attribute, area-damage and life-time settings from config.
 */
using System;

namespace BELVOLOR
{
    // 光之护盾，被动技能
    public class SkillGodLightShield : BaseSkill
    {
        /**
         * 对技能的生命周期进行处理
         */
        public override void OnActivate()
        {
            base.OnActivate();
            this.m_Owner.OnKillEnemyEvent += new Action<Actor>(this.KillEnemyHandler);
            this.m_Owner.OnAssistKillEnemyEvent += new Action<Actor>(this.KillEnemyHandler);
        }

        /**
         * 停用技能
         */
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            this.m_Owner.OnKillEnemyEvent -= new Action<Actor>(this.KillEnemyHandler);
            this.m_Owner.OnAssistKillEnemyEvent -= new Action<Actor>(this.KillEnemyHandler);
        }

        /**
         * 被动技能的触发事件
         */
        protected void KillEnemyHandler(Actor deadActor)
        {
            // 将自身的（CD时间）重置
            this.m_Owner.Skill.ForceStartCoolDown(0, true);
            // 为自身施加buff状态
            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // These keys are the ones BuffGodLightShield reads: nExtraValue1 is its area id,
                // nHurtTypeValue and nHurtPercent set its damage, and nExtraValue2 is its hit
                // effect. The flat attribute value is zero, so only the ValueIntArray[0] percent
                // ratio applies.
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, this.Config.ValueIntArray[2]);
                buffStackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)this.Config.HurtType);
                buffStackData.SetExtraParam(EStackIntParam.nHurtPercent, this.Config.SkillHurtPercent);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue2, this.Config.HitEffectID);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
            }
        }
    }
}
