/*
 * Passive that listens to world gameplay messages and to the owner's attack events while active.
 * Before battle starts, it adds a buff with a flat attribute bonus to the owner, with its lifetime
 * ignored. Each critical hit the owner lands adds two timed buffs, one flat and one ratio-based,
 * that share one lifetime. OnDeactivate removes both subscriptions, so activate and deactivate
 * must stay paired.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 巨人心魄
    /// 被动技能
    /// </summary>
    public class SkillGiantHeart : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayJalvonorHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayJalvonorHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void GameplayJalvonorHandler(EGamplayMsg jalvonor)
        {
            switch (jalvonor)
            {
                case EGamplayMsg.BeforeBattleStart:
                    {
                        BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                        if (stackData != null)
                        {
                            // This is a flat bonus of ValueIntArray[0] on attribute type
                            // ValueIntArray[1], with a zero ratio. nIgnoreLifeTime set to 1 keeps
                            // it from timing out.
                            stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                            stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                            stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                            stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                        }
                    }
                    break;
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg jalvonor)
        {
            // Hits whose damage behaviour the base skill says to ignore grant nothing.
            if (IgnoreImpactByDamageBehaviour(jalvonor) == true)
            {
                return;
            }
            // Only SkillCrit and AttackCrit hits count; Normal and Skill hits add no buffs.
            if (hurtBy == EHurtBy.SkillCrit || hurtBy == EHurtBy.AttackCrit)
            {
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[2]);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                    // Both critical-hit buffs take their lifetime from ValueIntArray[6].
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[6]);
                }
                stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // The percent in ValueIntArray[4] becomes a ratio, e.g. 20 gives 0.2, with no
                    // flat part.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[4] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[5]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[6]);
                }
            }
        }
    }
}
