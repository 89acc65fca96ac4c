/*
 * Places two buffs on the Target at spell start, both lasting ValueIntArray[1]. The first carries
 * a hurt value equal to the skill coefficient times the owner's level, for example 20 × 5 = 100.
 * The second carries a damage-modify ratio.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 咸鱼翻身
    /// </summary>
    public class PetSaltFishTurnOver : SkillPetTemplate
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // 逻辑伤害
            int nDamageValue = GetSkillCoefficient() * Owner.Attr.Level;

            // 添加构造的反弹伤害质
            BuffStackData healingStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, this.Config.BuffArray[0]);
            if (healingStackData != null)
            {
                // The level-scaled value goes in as nHurtPercent, tagged as pet damage; this skill
                // deals no damage directly.
                healingStackData.SetExtraParam(EStackIntParam.nHurtPercent, nDamageValue);
                healingStackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                healingStackData.SetExtraParam(EStackIntParam.nDamageBehaviour, (int)EDamageBehaviour.Pet);
                healingStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
            // 添加构建受击打折的构造
            BuffStackData damageStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, this.Config.BuffArray[1]);
            if (damageStackData != null)
            {
                // The percent becomes a ratio; for example, 30 gives 0.3.
                damageStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                damageStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
