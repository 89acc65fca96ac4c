/*
 * A passive skill that hooks into world and owner events while it is active. OnActivate and
 * OnDeactivate must stay paired so that no handler stays subscribed. When the battle starts, it
 * buffs the owner with damage-immunity flags, a damage ratio and a lifetime. Each kill or assist
 * on a hero makes the skill deal its damage to the owner itself and play the hit effect on the
 * owner.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 屠戮的意志：比赛开始时获得一段时间的伤害修正与免疫效果；击杀或助攻击杀敌方英雄后，对自身触发技能效果。
    /// </summary>
    public class SkillMassacreWill : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler; 
            m_Owner.OnKillEnemyEvent += KillEnemyHandler;
            // Kills and assists share one handler, so both trigger the same effect.
            m_Owner.OnAssistKillEnemyEvent += KillEnemyHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            m_Owner.OnKillEnemyEvent -= KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= KillEnemyHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if(msg != EGamplayMsg.BattleStart)
            {
                return;
            }

            BeginMusthImpact();
        }

        protected void BeginMusthImpact()
        {
            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nImmuneDamageBehaviour, Config.ValueIntArray[0]);
                // A percent is converted to a ratio: 20 becomes 0.2.
                buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }

        protected void KillEnemyHandler(Actor deadActor)
        {
            // Null or non-hero victims are ignored.
            if (deadActor == null || deadActor.UnitTargetType != EUnitTargetType.Hero)
            {
                return;
            }

            //计算伤害
            HUSingleton<DamageManager>.Instance.
               DoHurt(m_Owner, m_Owner, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill,
               "None", EDamageBehaviour.None);

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.HitEffectID,false);
        }
    }
}
