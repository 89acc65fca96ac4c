/*
 * Holds the state of one buff stack: its timers, stop flags, related actors, fixed-size parameter
 * arrays indexed by enum value, and a list of linked targets with a change flag. The setters
 * enforce the overlay and refresh rules. When the source buff has BuffOverlay 2 and has started
 * stacks, the life time can only be extended, and float parameters are frozen. While IsRefreshTime
 * is set, int parameters other than nLifeTime are frozen.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class BuffStackData
    {
        /// <summary>
        /// Assigned from the owning buff's counter in AddBuffStackData.
        /// </summary>
        public int nInstanceID;
        /// <summary>
        /// Advanced by ProcessBuffStackData and compared with GetRealLifeTime; SetExtraParam can
        /// reset it to 0 when it extends the life time.
        /// </summary>
        public int nElapsedTimer;
        public int nIntervalTimer;
        /// <summary>
        /// Once true, the entry is skipped by processing, counting and stopping; it is set before
        /// OnStopBuff is called.
        /// </summary>
        public bool bStop;
        /// <summary>
        /// Asks the next ProcessBuffStackData pass to stop this entry whatever its life time.
        /// </summary>
        public bool bNextStop;

        public Actor Owner;
        public Actor Source;
        public BaseSkill SourceSkill;
        public BaseBuff SourceBuff;

        /// <summary>
        /// Indexed by casting the enum to int, so an enum value at or beyond the array size throws.
        /// </summary>
        protected int[] ExtraIntParams;
        protected float[] ExtraFloatParams;
        protected float[] TemporaryFloatData;
        protected int[] TemporaryIntData;

        protected List<Actor> m_LinkedTargets;
        protected bool m_bHasLinkedChanged = false;

        public bool IsRefreshTime { get; set; }

        public BuffStackData()
        {
            // Sizes are 16 int and 6 float parameters and 3 temporary slots of each kind.
            ExtraIntParams = new int[16];
            ExtraFloatParams = new float[6];
            TemporaryFloatData = new float[3];
            TemporaryIntData = new int[3];

            IsRefreshTime = false;

            m_LinkedTargets = new List<Actor>();
        }

        public int GetExtraParam(EStackIntParam param)
        {
            return ExtraIntParams[(int)param];
        }

        public float GetExtraParam(EStackFloatParam param)
        {
            return ExtraFloatParams[(int)param];
        }

        public void SetExtraParam(EStackIntParam param, int nValue)
        {
            // A life time of 0 sets nIgnoreLifeTime to 1, so the stack never expires by time. That
            // nested call goes through the else branch, so IsRefreshTime can block it.
            if (param == EStackIntParam.nLifeTime)
            {
                if (nValue == 0)
                {
                    SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                }


                // With the old value 5000, 3000 elapsed and 2000 remaining, a new 3000 resets
                // elapsed to 0 and stores 3000, while a new 1500 changes nothing. An old value of
                // 0 is never overwritten here.
                if (SourceBuff != null && SourceBuff.StackCount > 0 && SourceBuff.Config.BuffOverlay == 2)
                {
                    int currentLifeRemain = ExtraIntParams[(int)param] - nElapsedTimer;// 当前剩余时间
                    if (ExtraIntParams[(int)param] > 0 && nValue > 0)
                    {                        
                        if (nValue > currentLifeRemain)// 新时间大于当前剩余时间
                        {
                            nElapsedTimer = 0; // 时间重置为0
                            ExtraIntParams[(int)param] = nValue;
                        }
                    }
                    return;
                }
            }
            else
            {
                // Blocks every int parameter except nLifeTime while IsRefreshTime is set.
                if (IsRefreshTime)
                {
                    return;
                }
            }

            ExtraIntParams[(int)param] = nValue;
        }

        public void SetExtraParam(EStackFloatParam param, float fValue)
        {
            // Under BuffOverlay 2, float parameters cannot change once the source buff has started
            // stacks.
            if (SourceBuff != null && SourceBuff.StackCount > 0 && SourceBuff.Config.BuffOverlay == 2)
            {
                return;
            }

            ExtraFloatParams[(int)param] = fValue;
        }

        public void SetTemporaryData(ETemporaryFloatDataTag tag, float fValue)
        {
            // Temporary data is written unconditionally, unlike the extra parameters.
            TemporaryFloatData[(int)tag] = fValue;
        }

        public float GetTemporaryData(ETemporaryFloatDataTag tag)
        {
            return TemporaryFloatData[(int)tag];
        }

        public void SetTemporaryData(ETemporaryIntDataTag tag, int nValue)
        {
            TemporaryIntData[(int)tag] = nValue;
        }

        public int GetTemporaryData(ETemporaryIntDataTag tag)
        {
            return TemporaryIntData[(int)tag];
        }

        public void AddLinkedTargets(List<Actor> targets)
        {
            if (targets == null || targets.Count <= 0) return;
            foreach (Actor target in targets)
            {
                // The owner and targets already in the list are skipped, and the change flag is
                // set only when something is actually added.
                if (target != Owner && !m_LinkedTargets.Contains(target))
                {
                    m_bHasLinkedChanged = true;
                    m_LinkedTargets.Add(target);
                }
            }
        }

        public void AddLinkedTarget(Actor target)
        {
            if (target == Owner) return;
            if (m_LinkedTargets.Contains(target)) return;
            m_bHasLinkedChanged = true;
            m_LinkedTargets.Add(target);
        }

        /// <summary>
        /// Reads and resets the change flag, so only the first caller after a change sees true.
        /// </summary>
        public bool ModifyLinkedChanged()
        {
            bool b = m_bHasLinkedChanged;
            m_bHasLinkedChanged = false;
            return b;
        }

        public void ClearLinkedTargets()
        {
            // Marks a change even if the list was already empty.
            m_bHasLinkedChanged = true;
            m_LinkedTargets.Clear();
        }

        public void RemoveLinkedTarget(Actor target)
        {
            if (m_LinkedTargets.Remove(target))
            {
                m_bHasLinkedChanged = true;
            }
        }

        public int GetLinkedTargetCount()
        {
            return m_LinkedTargets.Count;
        }

        public Actor GetLinkedTarget(int nIndex)
        {
            // Throws for an index outside 0 to count minus one.
            return m_LinkedTargets[nIndex];
        }

        public void CopyLinkedTargets(ref List<Actor> refLinkedTargets)
        {
            refLinkedTargets.ClearAndClone(m_LinkedTargets);
        }
    }

}
