/*
 * Tracks a capped energy value that is rebuilt from its parts on every change rather than adjusted
 * in place: a constant part (base, initial and extra values, plus direct additions), a dynamic
 * part recomputed from the total elapsed time, minus the total spent and minus the total overflow.
 * The Add methods for initial, extra, speed and recovery values only record modifiers; the initial
 * and extra values take effect at the next InitEnergyValue, and the speed and recovery values at
 * the next IncreaseEngeryValue. Each mutator ends in RefreshEnergyValue, which clamps the result
 * to 0..MAX_ENERGY_VALUE and raises OnEnergyValueChangeEvent only when the value actually changes.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class EnergyBar
    {
        /// <summary>
        /// Upper bound enforced by RefreshEnergyValue; anything above it is moved into
        /// m_nTotalOverflowEnergy.
        /// </summary>
        public const int MAX_ENERGY_VALUE         = 10;
        protected const int BASE_ENERGY_INITVALUE = 3;             // 英雄基础初始能量值
        protected const int INCREASE_ENERGY_INTERVAL = 1500;       // 回复能量间隔时间

        protected List<int> m_EnergyInitialValue   = new List<int>(5);     // 能量初始值
        protected List<int> m_ExtraEnergyValue     = new List<int>(5);     // 额外能量值
        protected List<FP> m_ExtraEnergyRecoverySpeeds = new List<FP>(5);  // 额外能量回复速度
        protected List<FP> m_EnergyRecoveryPer     = new List<FP>(5);      // 能量回复时间百分比

        protected int m_nConstantEnergyValue      = 0;              // 常量能量值
        protected int m_nDynamicEnergyValue       = 0;              // 动态能量值
        protected int m_nTotalCostEnergy          = 0;              // 能量消耗值
        /// <summary>
        /// Excess that has already been cut off at the cap; it is subtracted again on each refresh,
        /// so energy gained while full is lost rather than saved.
        /// </summary>
        protected int m_nTotalOverflowEnergy      = 0;              // 溢出的能量值
        /// <summary>
        /// Total time accumulated since the last reset, in the same units as the frame deltas
        /// passed to IncreaseEngeryValue; the dynamic energy is derived from this running total.
        /// </summary>
        protected int m_EnergyElapsedTimer        = 0;              // 当前能量值回复计时
        protected int m_nEnergyValue              = 0;              // 当前能量值

        public System.Action OnEnergyValueChangeEvent;
        protected readonly FP Percent2Decimal = (FP)0.01f;
        /// <summary>
        /// Divisor for the elapsed timer: each full interval of 1500 grants one energy before
        /// bonuses.
        /// </summary>
        protected readonly FP EngeryRecoveryInterval = INCREASE_ENERGY_INTERVAL;

        public int EnergyValue
        {
            get { return m_nEnergyValue; }
        }

        public int ElapsedTime
        {
            get { return m_EnergyElapsedTimer; }
        }

        public EnergyBar()
        {
        }

        public void InitEnergyValue(bool bRetain, bool bClearExtra)
        {
            // Reset runs first, so with bClearExtra set the modifier lists are already empty
            // before the loops below read them.
            ResetEnergyValue(bRetain, bClearExtra);
            if (!bRetain)
            {
                // Without retention the starting point is the base value 3; with retention it is
                // the energy held before the reset.
                m_nConstantEnergyValue = BASE_ENERGY_INITVALUE;
            }
            // Initial values do not add up; the largest one replaces the start value if it is
            // higher. Example: start 3, initial values [5, 2] gives 5.
            for (int i = 0; i < m_EnergyInitialValue.Count; i++)
            {
                if (m_nConstantEnergyValue < m_EnergyInitialValue[i])
                {
                    m_nConstantEnergyValue = m_EnergyInitialValue[i];
                }
            }
            // Extra values are then added on top; with the example above and extras [1], the
            // constant part becomes 6.
            for (int i = 0; i < m_ExtraEnergyValue.Count; i++)
            {
                m_nConstantEnergyValue += m_ExtraEnergyValue[i];
            }
            RefreshEnergyValue();
        }

        protected void RefreshEnergyValue()
        {
            // Example: constant 3, dynamic 9, cost 0, overflow 0 gives 12, so 2 goes to overflow
            // and the value is 10; the next refresh gives 3+9-0-2 = 10, and a later cost of 2
            // gives 8.
            int nEnergyValue = m_nConstantEnergyValue + m_nDynamicEnergyValue - m_nTotalCostEnergy - m_nTotalOverflowEnergy;
            if (nEnergyValue > MAX_ENERGY_VALUE)
            {
                m_nTotalOverflowEnergy += nEnergyValue - MAX_ENERGY_VALUE;
                nEnergyValue = MAX_ENERGY_VALUE;
            }
            else if (nEnergyValue < 0)
            {
                // Negative totals, such as costs larger than the energy held, show as 0, but the
                // full cost stays in m_nTotalCostEnergy.
                nEnergyValue = 0;
            }

            // Listeners are only notified on a real change, so repeated refreshes at the cap raise
            // no event.
            if (m_nEnergyValue != nEnergyValue)
            {
                m_nEnergyValue = nEnergyValue;
                if (OnEnergyValueChangeEvent != null)
                {
                    OnEnergyValueChangeEvent();
                }
            }
        }

        public void ResetEnergyValue(bool bRetain, bool bClearExtra)
        {
            m_EnergyElapsedTimer = 0;
            m_nTotalOverflowEnergy = 0;
            m_nTotalCostEnergy = 0;
            m_nDynamicEnergyValue = 0;
            // With bRetain, the current value becomes the constant part and every other term is
            // zeroed, so the refresh below keeps the same value while the timer restarts.
            m_nConstantEnergyValue = bRetain ? m_nEnergyValue : 0;

            if (bClearExtra)
            {
                m_EnergyInitialValue.Clear();
                m_ExtraEnergyValue.Clear();
                m_ExtraEnergyRecoverySpeeds.Clear();
                m_EnergyRecoveryPer.Clear();
            }
            RefreshEnergyValue();
        }

        public void IncreaseEngeryValue(int nFrameDelta)
        {
            // The timer is cumulative, and the dynamic part below is recomputed from the full
            // total on each call instead of being added per frame.
            m_EnergyElapsedTimer += nFrameDelta;

            FP totalPercent = FP.Zero;
            // Speed bonuses are percentages that add up linearly; [20, 30] gives 50, which means
            // one and a half times the base rate.
            for (int i = 0; i < m_ExtraEnergyRecoverySpeeds.Count; i++)
            {
                totalPercent += m_ExtraEnergyRecoverySpeeds[i];
            }

            FP totalRecoveryTime = FP.Zero;
            // Each recovery entry adds its reciprocal as energy per elapsed time unit, on top of
            // the interval-based rate.
            for (int i = 0; i < m_EnergyRecoveryPer.Count; i++)
            {
                totalRecoveryTime += (FP.One / m_EnergyRecoveryPer[i]);
            }

            // Example: timer 3000, speeds [50], no recovery entries: 3000 / 1500 * (1 + 50 * 0.01)
            // = 3, so the dynamic part is 3.
            FP fFinalEnergyValue = (FP)m_EnergyElapsedTimer / EngeryRecoveryInterval * (FP.One + totalPercent * Percent2Decimal)
                + (FP)m_EnergyElapsedTimer * totalRecoveryTime;
            m_nDynamicEnergyValue = fFinalEnergyValue.AsInt();
            RefreshEnergyValue();
        }

        public virtual bool IsEnergyEnough(int nEnergyValue)
        {
            return this.EnergyValue >= nEnergyValue;
        }

        public virtual void CostEnergy(int nEnergyValue)
        {
            // No check is made here; callers are expected to ask IsEnergyEnough first, otherwise
            // the displayed value stops at 0.
            m_nTotalCostEnergy += nEnergyValue;
            RefreshEnergyValue();
        }

        public void AddEnergy(int nEnergyValue)
        {
            // Takes effect at once, through the constant part, and is still subject to the cap.
            m_nConstantEnergyValue += nEnergyValue;
            RefreshEnergyValue();
        }

        public void AddInitialEnergyValue(int nEnergyValue)
        {
            // Only stored; it is read when InitEnergyValue next runs.
            m_EnergyInitialValue.Add(nEnergyValue);
        }

        public void AddExtraEnergyValue(int nEnergyValue)
        {
            m_ExtraEnergyValue.Add(nEnergyValue);
        }

        public void AddExtraEnergyRecoverySpeed(int nEnergySpeed)
        {
            // Stored as a percentage that IncreaseEngeryValue adds into its speed multiplier.
            m_ExtraEnergyRecoverySpeeds.Add((FP)nEnergySpeed);
        }

        public void AddEnergyRecoveryPer(int nRecoveryTime)
        {
            // IncreaseEngeryValue uses the reciprocal of this value as an extra per-time-unit
            // recovery rate.
            m_EnergyRecoveryPer.Add((FP)nRecoveryTime);
        }
    }
}
