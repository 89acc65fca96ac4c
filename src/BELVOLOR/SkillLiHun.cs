/*
 * A passive that builds imprint stacks through SkillTownSoulSonata and cashes them in. Normal
 * attacks roll a chance to call AddImprintBuff on the target. OnStartBuffHandler watches every
 * buff start. When the owner's BuffArray[0] buff reaches the stack threshold, it deals extra
 * damage, applies a focus buff with a random lifetime and removes the stacked buff.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：离魂
    /// </summary>
    public class SkillLiHun : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent += OnStartBuffHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= OnStartBuffHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits filtered by IgnoreImpactByDamageBehaviour or marked Passive are skipped, so
            // only normal and critical attacks can add imprints.
            if (IgnoreImpactByDamageBehaviour(msg)) return;
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive)) return;
                int nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
                if (nRandom < Config.ValueIntArray[0])
                {
                    SkillTownSoulSonata ss = m_Owner.Skill.GetEquipSkill<SkillTownSoulSonata>();
                    if (ss != null)
                    {
                        // Adding imprints needs SkillTownSoulSonata equipped; without it a
                        // successful roll does nothing.
                        ss.AddImprintBuff(target);
                    }
                }
            }
        }

        protected void OnStartBuffHandler(Actor actor, BaseBuff buff, BuffStackData stackData)
        {
            if (m_Owner.IsLogicDeath()) return;
            if (buff == null || stackData == null) return;
            // Only stacks the owner applied count, so other casters' stacks of the same buff are
            // ignored.
            if (stackData.Source != m_Owner) return;
            if (buff.Config.ID != Config.BuffArray[0]) return;
            // Example: with a threshold of 5, the start that brings the buff to 5 stacks triggers;
            // lower counts do nothing.
            if (buff.StackCount >= Config.ValueIntArray[1])
            {
                //造成额外伤害
                HUSingleton<DamageManager>.Instance.DoHurt(stackData.Source, actor, Config.SkillHurtPercent, Config.HurtType);
                HUSingleton<EffectManager>.Instance.StartEffect(stackData.Source, actor, Config.HitEffectID);
                //增加focus状态
                BuffStackData stackData2 = HUSingleton<BuffManager>.Instance.AddBuffBySkill(stackData.Source, actor, this, Config.BuffArray[1]);
                if (stackData2 != null)
                {
                    // The +1 lets ValueIntArray[3] itself be drawn when FastRand's upper bound is
                    // exclusive. The whole number is scaled by 1000, so 2 gives 2000.
                    int nFocusLifeTime = RandomMaker.FrameRandomer.FastRand(Config.ValueIntArray[2], Config.ValueIntArray[3] + 1) * 1000;
                    stackData2.SetExtraParam(EStackIntParam.nLifeTime, nFocusLifeTime);
                }
                // Removing the stacked buff means the next trigger needs a full new build-up.
                actor.Buff.RemoveBuff(buff);//移除布偶
            }
        }
    }
}
