/*
 * Collects buffs and runs their final take-damage step in a fixed order. Buffs whose config is
 * Sequence run first, sorted from highest to lowest MixedPriority, and all others run afterwards
 * in the order they were added. Each buff receives the value returned by the previous one, so once
 * a buff returns 0, such as a blocking stack, every later buff sees 0. Reset empties both lists;
 * without it, buffs added for one hit stay in place for the next.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;


namespace BELVOLOR
{
    /// <summary>
    /// 伤害行为混合顺序
    /// </summary>
    public class TakeDamgeSequenceMixer
    {
        /// <summary>
        /// Holds non-Sequence buffs in insertion order.
        /// </summary>
        protected List<BaseBuff> m_NoSequenceList = new List<BaseBuff>(10);
        /// <summary>
        /// Holds Sequence buffs, which are re-sorted on every ProcessFrame.
        /// </summary>
        protected List<BaseBuff> m_SequenceList = new List<BaseBuff>(10);

        public void Add(BaseBuff buff)
        {
            // Null buffs are dropped without error.
            if (buff == null)
            {
                return;
            }

            if (buff.Config.MixedType == EBuffMixedType.Sequence)
            {
                m_SequenceList.Add(buff);
            }
            else
            {
                m_NoSequenceList.Add(buff);
            }
        }

        public void Reset()
        {
            m_NoSequenceList.Clear();
            m_SequenceList.Clear();
        }

        public int ProcessFrame(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // List.Sort is not stable, so Sequence buffs with equal priority may run in any order.
            m_SequenceList.Sort(SortBuffByPriorityDescending);
            foreach (BaseBuff buff in m_SequenceList)
            {
                nFinalHurtValue = buff.OnTakeDamageFinnal(caster, target, nFinalHurtValue, hurtType, hurtBy);
            }

            foreach (BaseBuff buff in m_NoSequenceList)
            {
                nFinalHurtValue = buff.OnTakeDamageFinnal(caster, target, nFinalHurtValue, hurtType, hurtBy);
            }

            return nFinalHurtValue;
        }

        /// <summary>
        /// Comparison for descending order: priority 5 sorts before 2 because it returns -1, and
        /// equal priorities return 0.
        /// </summary>
        private int SortBuffByPriorityDescending(BaseBuff buffA, BaseBuff buffB)
        {
            if (buffA.Config.MixedPriority == buffB.Config.MixedPriority)
            {
                return 0;
            }
            else if (buffA.Config.MixedPriority > buffB.Config.MixedPriority)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }
}
