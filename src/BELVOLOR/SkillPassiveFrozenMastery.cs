/*
 * Three hooks make up this passive. When the world reports NPCMakeDataOK, the owner gets a buff
 * with a damage modify ratio. When any of the owner's skills moves from PreSpell into Channeling,
 * an attribute bonus is added, and any other phase change takes it off again. Hits tagged
 * SkillBlizzard roll a chance to debuff the target. m_bIncressAttribute is the only record of
 * whether the bonus is applied, and it keeps adds and removals balanced.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillPassiveFrozenMastery : BaseSkill
    {
        private bool m_bIncressAttribute;

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.NPCMakeDataOK:
                    BuffStackData passiveBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                    if (passiveBuff != null)
                    {
                        // ValueIntArray[0]=10 gives a ratio of 0.1.
                        passiveBuff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    }

                    break;
            }
        }

        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (from == ESkillState.PreSpell && to == ESkillState.Channeling)
            {
                // Prevents stacking if the transition is reported twice with no other change in
                // between.
                if (!m_bIncressAttribute)
                {
                    // ValueIntArray[1]=15 gives 0.15. RemoveAttribute uses the same expression, so
                    // the two deltas cancel exactly.
                    float delta = MathUtility.Round2Float(Config.ValueIntArray[1] * 0.01f);
                    AttriType attrType = (AttriType)Config.ValueIntArray[2];
                    m_Owner.Attr.SetAttribute(attrType, 0, delta);
                    m_bIncressAttribute = true;
                }
            }
            else
            {
                // Every other transition, including ones from unrelated skills, removes the bonus;
                // RemoveAttribute does nothing if no bonus is applied.
                RemoveAttribute();
            }
        }

        private void RemoveAttribute()
        {
            if (m_bIncressAttribute)
            {
                float delta = MathUtility.Round2Float(Config.ValueIntArray[1] * 0.01f);
                AttriType attrType = (AttriType)Config.ValueIntArray[2];
                m_Owner.Attr.SetAttribute(attrType, 0, -delta);
                m_bIncressAttribute = false;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Takes the bonus back if the skill is cleaned up mid-channel.
            RemoveAttribute();
        }


        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Only hits tagged SkillBlizzard can roll the debuff.
            if (msg.Flag != "SkillBlizzard") return;

            if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[3])
            {
                BuffStackData passiveBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (passiveBuff != null)
                {
                    passiveBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }
    }
}
