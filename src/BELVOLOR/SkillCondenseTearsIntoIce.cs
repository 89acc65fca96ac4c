/*
 * Passive skill that counts the owner's completed AttackRangedMageOne casts and, at five, switches
 * those attacks into their ice mode for a configured time. SkillPhaseChangeHandler counts
 * PreSpell-to-PostSpell transitions and updates a status image for each point. At five it calls
 * StartSpecialState, which gathers the owner's and its living summons' AttackRangedMageOne attacks
 * and hands them the freeze settings. OnKeyFrame accumulates frame time and calls
 * FinishSpecialState once the duration is exceeded; that restores the attacks, resets the counter
 * and hides the image. Cleanup runs the same reset.
 */
using System.Collections.Generic;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 凝泪成冰
    /// </summary>
    public class SkillCondenseTearsIntoIce : BaseSkill
    {
        protected int m_nAttackPoint;
        protected const int MAX_ATTACK_POINT = 5;
        protected bool m_bSpecialState;
        protected int m_nTimer;
        protected int m_nDuration;
        /// <summary>
        /// Attacks currently in special mode, kept so FinishSpecialState can switch the same
        /// instances back off.
        /// </summary>
        protected List<AttackRangedMageOne> m_SpecialStateNormalAttacks = new List<AttackRangedMageOne>(10);

        public override void OnActivate()
        {
            base.OnActivate();

            // Subscribed here and removed in OnDeactivate so the handler does not outlive the
            // skill.
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
            m_nAttackPoint = 0;
            m_bSpecialState = false;
            m_nTimer = 0;
            m_nDuration = Config.ValueIntArray[0];
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
        }

        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (skill is AttackRangedMageOne)
            {
                // While the special state runs, attacks add no points, so the counter holds at its
                // maximum until the state ends.
                if (m_bSpecialState) { return; }

                if (from == ESkillState.PreSpell && to == ESkillState.PostSpell)
                {
                    m_nAttackPoint++;
                    // The image is shown on the first point only; every point then swaps in the
                    // image whose name ends with the count, e.g. 3 after the third attack.
                    if (m_nAttackPoint == 1)
                    {
                        m_Owner.View.ShowStatusImage(true);
                    }
                    m_Owner.View.ChangeStatusImage("Assets/Contents/UI/Fight9/9_3_" + m_nAttackPoint.ToString() + ".png");
                    if (m_nAttackPoint >= MAX_ATTACK_POINT)
                    {
                        StartSpecialState();
                    }
                }
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_bSpecialState)
            {
                m_nTimer += nFrameDelta;
                // Strict comparison: with a duration of 300 and deltas of 100, the state ends on
                // the fourth update, when the timer reaches 400.
                if (m_nTimer > m_nDuration)
                {
                    FinishSpecialState();
                }
            }
        }

        protected void StartSpecialState()
        {
            m_bSpecialState = true;

            // 收集所有的远程普攻（包含召唤物的）
            AttackRangedMageOne skill = m_Owner.Skill.GetNormalAttack() as AttackRangedMageOne;
            AddSpecialStateSkill(skill);
            foreach (Invoked invoked in m_Owner.Childs) 
            {
                if (invoked != null && !invoked.IsLogicDeath())
                {
                    skill = invoked.Skill.GetNormalAttack() as AttackRangedMageOne;
                    AddSpecialStateSkill(skill);
                }
            }

            foreach (AttackRangedMageOne nAttackSkill in m_SpecialStateNormalAttacks)
            {
                nAttackSkill.SetSpecialParam((int)Config.BuffArray[0], Config.ValueIntArray[1], Config.ValueIntArray[2]);
                nAttackSkill.ChangeSpecialState(m_bSpecialState);
            }
        }

        private void AddSpecialStateSkill(AttackRangedMageOne skill)
        {
            // Null covers attacks that are not AttackRangedMageOne; duplicates are skipped so each
            // attack is configured once.
            if (skill == null) { return; }
            if (m_SpecialStateNormalAttacks.Contains(skill)) { return; }
            m_SpecialStateNormalAttacks.Add(skill);
        }

        protected void FinishSpecialState()
        {
            m_bSpecialState = false;
            m_nAttackPoint = 0;
            m_nTimer = 0;
            foreach (AttackRangedMageOne nAttackSkill in m_SpecialStateNormalAttacks)
            {
                nAttackSkill.ChangeSpecialState(m_bSpecialState);
            }
            m_SpecialStateNormalAttacks.Clear();
            m_Owner.View.ShowStatusImage(false);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            FinishSpecialState();
        }
    }
}
