/*
 * Sets up two buff sources for the owner. At GameStart, the owner gets ValueIntArray[3] stacks of
 * BuffArray[1]. After that, every skill hit the owner lands puts BuffArray[0] on the target with a
 * negative attribute ratio.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillPassiveArcaneDamage : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        /// <summary>
        /// Starts the owner's stacks when the game starts rather than on activation; GameStart is
        /// the only message handled.
        /// </summary>
        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (EGamplayMsg.GameStart == msg)
            {
                RefreshBuff();
            }
        }

        /// <summary>
        /// Adds ValueIntArray[3] stacks of BuffArray[1] to the owner, one add per loop pass, once
        /// for each GameStart message; a count of 0 adds none.
        /// </summary>
        private void RefreshBuff()
        {
            int nCount = Config.ValueIntArray[3];
            for (int i = 0; i < nCount; ++i)
            {
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nImmuneDamageBehaviour, (int)EDamageBehaviour.Passive);
                    buffStackData.SetExtraParam(EStackIntParam.nExtraValue2, 5);
                }
            }
        }

        /// <summary>
        /// On every qualifying hit, adds a BuffArray[0] stack to the struck target.
        /// </summary>
        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // Only Skill and SkillCrit hits pass; any other EHurtBy value returns here.
            if (hurtBy != EHurtBy.Skill && hurtBy != EHurtBy.SkillCrit)
            {
                return;
            }

            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // The ratio is negated, so a ValueIntArray[0] of 15 gives -0.15 on attribute type
                // ValueIntArray[1] for ValueIntArray[2].
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
