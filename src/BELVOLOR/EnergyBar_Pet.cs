/*
 * Tracks a pet's energy during a battle from damage events. OnActivate subscribes to damage and
 * gameplay events. A BattleBegin message then resets the counters and computes a team-wide
 * denominator. After that, each nonzero damage event whose caster is a friend or an enemy of the
 * owner adds to the dealt or taken total. Energy is then recomputed from those totals, minus what
 * CostEnergy has spent. OnDeactivate removes both subscriptions.
 */
using System;
using UnityEngine;
using MMLib;
using DG.Tweening;

namespace BELVOLOR
{
    public class EnergyBar_Pet
    {
        /// <summary>
        /// Stays false until the first BattleBegin, so damage before then is ignored. It also
        /// ensures m_nFormulaDenominator has been computed (it starts at 0) before CalculateEnergy
        /// divides by it.
        /// </summary>
        protected bool m_bEnableIncreaseEnergy = false;
        protected long m_nTotalSysMaxHP = 0;
        protected long m_nTotalSysAttackValue = 0;
        protected long m_nTotalTakeDamage = 0; // 累计承受的伤害
        protected long m_nTotalDealDamage = 0; // 累计造成的伤害
        protected Pet m_Owner;

        protected int m_nCurrentEnergy = 0;
        public int CurrentEnergy
        {
            get { return m_nCurrentEnergy; }
            private set
            {
                if(m_nCurrentEnergy != value)
                {
                    // The change callback fires only when the value actually differs, so
                    // recomputing the same energy raises no event.
                    m_nCurrentEnergy = value;
                    if(OnEnergyChangedEvent != null)
                        OnEnergyChangedEvent.Invoke();
                }
            }
        }
        protected Action OnEnergyChangedEvent;

        protected int m_nCostEnergtCounter = 0;
        protected int m_nTotalConstEnergy = 0;
        protected long m_nFormulaDenominator = 0;
        public readonly int CoefficientB = 100;
        public readonly int CoefficientC = 100;
        public readonly int CoefficientEF = 10;

        public EnergyBar_Pet(Pet owner, Action InEnergyChangedEvent)
        {
            m_Owner = owner;
            OnEnergyChangedEvent = InEnergyChangedEvent;
        }

        public void OnActivate()
        {
            HUSingleton<DamageManager>.Instance.OnApplyDamageEvent += ApplyDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }
        public void OnDeactivate()
        {
            HUSingleton<DamageManager>.Instance.OnApplyDamageEvent -= ApplyDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch(msg)
            {
                case EGamplayMsg.BattleBegin:
                    m_nTotalTakeDamage = 0;
                    m_nTotalDealDamage = 0;
                    CurrentEnergy = 0;
                    m_nCostEnergtCounter = 0;
                    m_nTotalConstEnergy = 0;
                    m_bEnableIncreaseEnergy = true; // 允许计算下一回合的怒气
                    CalculateTotalSysAttributes();
                    break;
            }
        }
        protected void ApplyDamageHandler(int nDamage, HurtEventMsg msg)
        {
            if (!m_bEnableIncreaseEnergy)
                return;
            if (!msg.eHurtType.IsDamage())
                return;
            if (nDamage == 0)
                return;
            Actor caster = msg.Caster;
            // Damage from a friendly caster counts as dealt and damage from an enemy counts as
            // taken. A caster that is neither changes no total, but energy is still recomputed.
            if(m_Owner.IsFriend(caster)) // 伙伴对友造成伤害，发生治疗行为
            {
                m_nTotalDealDamage += nDamage;
            }
            else if(m_Owner.IsEnemy(caster)) // 伙伴受到敌人的伤害
            {
                m_nTotalTakeDamage += nDamage;
            }

            CurrentEnergy = CalculateEnergy();
        }
        public bool IsEnergyEnough(int nEnergyValue)
	    {
		    return CurrentEnergy >= nEnergyValue;
	    }
        public void CostEnergy(int nEnergyValue)
        {
            m_nCostEnergtCounter++;
            m_nTotalConstEnergy += nEnergyValue;
            // Spent energy is also added to m_nTotalConstEnergy so every later recomputation
            // subtracts it. Without that, the next damage event would restore the spent amount.
            CurrentEnergy -= nEnergyValue;
        }
        private int CalculateEnergy()
        {
	        // Example: dealt 500, taken 300, denominator 4000 and spent 10 give (100*500 +
	        // 100*300) / 4000 = 20, minus 10 = 10. Integer division truncates before the
	        // subtraction.
	        return (int)((CoefficientB * m_nTotalDealDamage + CoefficientC * m_nTotalTakeDamage) / m_nFormulaDenominator) - m_nTotalConstEnergy;
        }

        private void CalculateTotalSysAttributes()
        {
            m_nTotalSysMaxHP = 0;
            m_nTotalSysAttackValue = 0;
            foreach(var pet in m_Owner.Team.Members)
	        {
		        m_nTotalSysMaxHP += pet.Attr.SysMaxHP;
		        m_nTotalSysAttackValue += pet.Attr.SysPhyAttack + pet.Attr.SysMagicAttack;
	        }
	        long nTamerLevelA = m_Owner.Team.AverageLevel;
	        BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
	        long nTamerLevelB = enemyTeam != null ? enemyTeam.AverageLevel : 1;
	        m_nFormulaDenominator = m_nTotalSysMaxHP + CoefficientEF * m_nTotalSysAttackValue;
	        // The base is scaled by the enemy team's average level over the own team's average
	        // level, multiplying first to keep integer precision. The result is clamped to at
	        // least 1 so the energy formula never divides by zero.
	        m_nFormulaDenominator = m_nFormulaDenominator * nTamerLevelB / nTamerLevelA;
            if (m_nFormulaDenominator <= 0)
                m_nFormulaDenominator = 1;
        }
    }
}
