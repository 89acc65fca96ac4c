/*
 * Hits every actor in the configured area with pet damage scaled by the owner's level. It then
 * strongly dispels their debuffs and adds a ratio attribute buff.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    ///  苍沙风猫砂球
    /// </summary>
    public class PetWindOfSandSculpture : SkillPetTemplate
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // Coefficient times level, computed once for all targets; for example, 12 × 10 = 120.
            int nSkillCoefficient = GetSkillCoefficient()*Owner.Attr.Level;
            List<Actor> members = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (Actor member in members)
            {
                // 逻辑伤害
                DamageManager.Instance.DoHurt(m_Owner, member, nSkillCoefficient, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Pet);
                EffectManager.Instance.StartEffect(m_Owner, member, Config.HitEffectID, false);

                // 驱散目标减益
                member.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);

                // 添加构造的无力debuff
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, member, this, this.Config.BuffArray[0]);
                // The dispel has already run, so this buff is added after it and is not removed by
                // it.
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // The percent becomes a ratio on the attribute chosen by ValueIntArray[1],
                    // lasting ValueIntArray[2].
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0]*0.01f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
