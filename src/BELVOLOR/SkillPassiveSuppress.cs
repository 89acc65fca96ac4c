/*
 * Passive that counts the owner's AttackRangedShooterOne attacks and updates a status image each
 * time. On the fifth attack it puts that attack into suppress mode for ValueIntArray[0] ticks of
 * OnKeyFrame time. It drives the attack through SetSuppressDamagePercent and ChangeSuppress.
 * FinishSuppress resets the counter, the timer and the image, and it runs when the timer expires
 * and on every cleanup.
 */
namespace BELVOLOR
{
    public class SkillPassiveSuppress : BaseSkill
    {
        /// <summary>
        /// Attacks counted since the last suppress. It runs from 0 to MAX_ATTACK_POINT and picks
        /// the status image.
        /// </summary>
        protected int m_nAttackPoint;
        protected const int MAX_ATTACK_POINT = 5;
        protected bool m_bSuppressState;
        /// <summary>
        /// Frame time accumulated while suppressed. It is reset only by FinishSuppress.
        /// </summary>
        protected int m_nSuppressTimer;
        /// <summary>
        /// Read from config once, in OnActivate.
        /// </summary>
        protected int m_nSuppressDuration;
        /// <summary>
        /// Remembered when suppress starts so FinishSuppress can turn the same attack back off. It
        /// stays null until the first suppress.
        /// </summary>
        protected AttackRangedShooterOne m_NormalAttack;

        public override void OnActivate()
        {
            base.OnActivate();

            // Listens to phase changes of every skill the owner has, and the handler filters by
            // type.
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;

            m_nAttackPoint = 0;
            m_bSuppressState = false;
            m_nSuppressTimer = 0;
            m_nSuppressDuration = Config.ValueIntArray[0];
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
        }

        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (skill is AttackRangedShooterOne)
            {
                // Attacks made during suppress are not counted toward the next one.
                if (m_bSuppressState)
                {
                    return;
                }

                // Only the PreSpell to PostSpell transition counts, once per attack.
                if (from == ESkillState.PreSpell && to == ESkillState.PostSpell)
                {
                    m_nAttackPoint++;
                    // The image is made visible once, on the first point. Later points only swap
                    // its texture.
                    if (m_nAttackPoint == 1)
                    {
                        m_Owner.View.ShowStatusImage(true);
                    }

                    // The path suffix is the current count, 1 to 5.
                    string image_res_path = "Assets/Contents/UI/Fight9/9_3_" + m_nAttackPoint.ToString() + ".png";
                    m_Owner.View.ChangeStatusImage(image_res_path);

                    // Example: on the fifth counted attack the count reaches 5, suppress turns on
                    // and the shooter gets Config.SkillHurtPercent.
                    if (m_nAttackPoint >= MAX_ATTACK_POINT)
                    {
                        m_bSuppressState = true;
                        m_NormalAttack = skill as AttackRangedShooterOne;
                        if (m_NormalAttack != null)
                        {
                            m_NormalAttack.SetSuppressDamagePercent(Config.SkillHurtPercent);
                            m_NormalAttack.ChangeSuppress(m_bSuppressState);
                        }
                    }
                }
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bSuppressState)
            {
                m_nSuppressTimer += nFrameDelta;
                // Strict comparison. With a duration of 100 and 20 per frame, suppress ends on the
                // sixth key frame, at 120.
                if (m_nSuppressTimer > m_nSuppressDuration)
                {
                    FinishSuppress();
                }
            }
        }

        protected void FinishSuppress()
        {
            m_bSuppressState = false;
            m_nAttackPoint = 0;
            m_nSuppressTimer = 0;

            // Null if suppress never started, and then only the reset and hiding the image happen.
            if (m_NormalAttack != null)
            {
                m_NormalAttack.ChangeSuppress(m_bSuppressState);
            }

            m_Owner.View.ShowStatusImage(false);
        }

        /// <summary>
        /// Ends suppress for every cleanup reason, without calling the base Cleanup.
        /// </summary>
        protected override void Cleanup(ECleanupReason reason)
        {
            FinishSuppress();
        }
    }
}
