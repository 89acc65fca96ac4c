/*
 * Passive skill that reacts to every attack reported by DamageManager and, on a percent roll, puts
 * one of two buffs cast by this skill's owner on the struck actor. Which buff and chance apply
 * depends on whether the attacker is a friend or an enemy of the owner. Both buffs get the
 * lifetime from ValueIntArray[2]. The handler is registered in OnActivate and removed in
 * OnDeactivate.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 深蓝梦境
    /// </summary>
    public class SkillDeepBlueDream : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            DamageManager.Instance.OnGlobalAttackEvent += OnGlobalAttackEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            DamageManager.Instance.OnGlobalAttackEvent -= OnGlobalAttackEvent;
        }

        private void OnGlobalAttackEvent(int nDamage, HurtEventMsg msg)
        {
            // The global event keeps firing while the owner is logically dead; this check stops
            // buffs from being applied then.
            if (m_Owner.IsLogicDeath()) { return; }

            if (msg.eHurtBy == EHurtBy.Buff) // 来自Buff的伤害，不做处理
            {
                return;
            }

            // Damage whose behaviour the base skill says to ignore gets no buff roll either.
            if (IgnoreImpactByDamageBehaviour(msg)) { return; }

            if (m_Owner.IsFriend(msg.Caster))
            {
                // 我方伤害词条
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
                {
                    BuffStackData buff = BuffManager.Instance.AddBuffBySkill(m_Owner, msg.Target, this, Config.BuffArray[1]);
                    if (buff != null)
                    {
                        buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }
            else if (m_Owner.IsEnemy(msg.Caster))
            {
                // 敌方伤害词条
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[1])
                {
                    BuffStackData buff = BuffManager.Instance.AddBuffBySkill(m_Owner, msg.Target, this, Config.BuffArray[0]);
                    if (buff != null)
                    {
                        buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }
        }
    }
}
