/*
 * Counts the owner's completed normal attacks and shows the count through a status image. On the
 * fifth it switches a RangedNormalAttack_IceArrow into suppress mode using this skill's config,
 * and the next completion resets everything. m_nAttackPoint is the counter, and m_SpecNormalAttack
 * remembers which attack was switched so FinishSuppress can switch it back.
 */
namespace BELVOLOR
{
    public class SkillPassiveIceArrow : BaseSkill
    {
        protected int m_nAttackPoint;
        protected const int MAX_ATTACK_POINT = 5;
        private RangedNormalAttack_IceArrow m_SpecNormalAttack;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
            m_nAttackPoint = 0;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
        }

        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            // Only NormalAttack skills count, and a completion is a change from PreSpell to
            // PostSpell.
            if (!(skill is NormalAttack)) return;
            if (from == ESkillState.PreSpell && to == ESkillState.PostSpell)
            {
                m_nAttackPoint++;
                // Trace: count 1 shows the image at frame 1, and counts 2 to 4 update the frame.
                // Count 5 sets frame 5 and enables suppress. Count 6 exceeds the maximum, calls
                // FinishSuppress and returns, leaving the count at 0.
                if (m_nAttackPoint == 1)
                {
                    m_Owner.View.ShowStatusImage(true);
                }
                else if (m_nAttackPoint > MAX_ATTACK_POINT)
                {
                    FinishSuppress();
                    return;
                }

                m_Owner.View.ChangeStatusImage("Assets/Contents/UI/Fight9/9_3_" + m_nAttackPoint + ".png");
                if (m_nAttackPoint == MAX_ATTACK_POINT)
                {
                    m_SpecNormalAttack = skill as RangedNormalAttack_IceArrow;
                    // If the normal attack is of another type, the count still reaches 5 but no
                    // suppress is applied.
                    if (m_SpecNormalAttack != null)
                    {
                        // ValueIntArray[0] is passed negated.
                        m_SpecNormalAttack.SetSuppressDamagePercent(Config.BuffArray[0], -Config.ValueIntArray[0], Config.ValueIntArray[1],
                            Config.ValueIntArray[2], Config.SkillHurtPercent);
                        m_SpecNormalAttack.ChangeSuppress(true);
                    }
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            FinishSuppress();
        }

        private void FinishSuppress()
        {
            // The counter and image are reset even when no attack was switched.
            m_nAttackPoint = 0;
            m_Owner.View.ShowStatusImage(false);
            if (m_SpecNormalAttack != null)
            {
                m_SpecNormalAttack.ChangeSuppress(false);
                m_SpecNormalAttack = null;
            }
        }
    }
}
