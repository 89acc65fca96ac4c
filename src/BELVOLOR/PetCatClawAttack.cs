/*
 * Applies four configured buffs to the single Target at spell start, all sharing the lifetime in
 * ValueIntArray[1], then plays the hit effect. Each buff's parameters are set only when
 * AddBuffBySkill returns a stack. A null result skips that buff without affecting the others.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 沃奇卡技能
    /// </summary>
    public class PetCatClawAttack : SkillPetTemplate
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int nSkillCoefficient = GetSkillCoefficient();
            Actor target = Target;
            int nBuffLifeTime = this.Config.ValueIntArray[1];

            // 添加构造伤害的减速
            BuffStackData stackData2 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
            if (stackData2 != null)
            {
                // The raw skill coefficient from ExtraParams[0] is passed as the hurt percent and
                // tagged as pet damage.
                stackData2.SetExtraParam(EStackIntParam.nHurtPercent, nSkillCoefficient);
                stackData2.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)this.Config.HurtType);
                stackData2.SetExtraParam(EStackIntParam.nDamageBehaviour, (int)EDamageBehaviour.Pet);
                stackData2.SetExtraParam(EStackIntParam.nLifeTime, nBuffLifeTime);
            }

            // 添加构造 伤害加成
            BuffStackData stackData3 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[1]);
            if (stackData3 != null)
            {
                // The config percent becomes a ratio; for example, 20 gives 0.2.
                stackData3.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                stackData3.SetExtraParam(EStackIntParam.nLifeTime, nBuffLifeTime);
            }

            // 添加构造 收益加成
            BuffStackData stackData4 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[2]);
            if (stackData4 != null)
            {
                stackData4.SetExtraParam(EStackIntParam.nLifeTime, nBuffLifeTime);
            }

            // 添加构造 击杀能量加成
            BuffStackData stackData5 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[3]);
            if (stackData5 != null)
            {
                // nExtraValue1 is the value BuffCatClawAttack reads as energy for its Source's
                // team when its owner dies.
                stackData5.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[2]);
                stackData5.SetExtraParam(EStackIntParam.nLifeTime, nBuffLifeTime);
            }

            // 施法特效
            EffectManager.Instance.StartEffect(m_Owner, target, this.Config.HitEffectID, false);
        }
    }
}
