/*
 * Channelled area skill. At spell start it records the living targets and starts effects on the
 * owner and on each of them. When the channel finishes, each recorded target that is still alive
 * takes physical damage that may crit, plus an attribute-modify buff. If the channel breaks or the
 * owner dies, the started effects are stopped instead and no damage is dealt. Each of these three
 * paths clears both lists, so every cast starts with empty lists.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SkillHighNoon : BaseSkill
    {
        /// <summary>
        /// Targets that were alive at spell start. This list, not m_Targets, decides who is hit at
        /// channel finish.
        /// </summary>
        protected List<Actor> m_SkillTargetList = new List<Actor>();
        /// <summary>
        /// Every effect started at spell start, kept so they can be stopped on break or owner
        /// death. Entries may be null.
        /// </summary>
        protected List<BaseEffect> m_AllSkillEffect = new List<BaseEffect>();

        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            // The AI ignores the tendency list and proposes every actor in the configured area.
            return HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
        }

        public override void OnSpellStart()
        {
            // The owner effect is recorded first, followed by one effect per living target.
            base.OnSpellStart();

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            var effect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            m_AllSkillEffect.Add(effect);

            //对敌方释放特效
            for (int i = 0, imax = m_Targets.Count; i < imax; ++i)
            {
                var target = m_Targets[i];
                // Targets already dead at cast time get no marker effect and are never hit later.
                if (!target.IsLogicDeath())
                {
                    m_SkillTargetList.Add(target);
                    effect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[2]);
                    m_AllSkillEffect.Add(effect);
                }
            }
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[1]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);

            int count = m_SkillTargetList.Count;
            // Every target takes the same damage percent.
            int damage = Config.SkillHurtPercent;
            for (int i = 0; i < count; ++i)
            {
                Actor target = m_SkillTargetList[i];
                // Checked again because a recorded target can die during the channel.
                if (!target.IsLogicDeath())
                {
                    bool is_hit_crit = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target);
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
                    HUSingleton<DamageManager>.Instance.DoHurt( //
                        m_Owner, target, damage, EHurtType.PhysicalDamage, is_hit_crit ? EHurtBy.AttackCrit : EHurtBy.Skill);

                    // Flat-value attribute modifier. Amount, attribute type and lifetime come from
                    // ValueIntArray[0..2].
                    BuffStackData attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                        m_Owner, target, this, Config.BuffArray[0]);
                    if (attr_modify_buff != null)
                    {
                        attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                        attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                        attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }

            // On a normal finish the started effects are only dropped from the list, not stopped.
            m_SkillTargetList.Clear();
            m_AllSkillEffect.Clear();
        }

        public override void OnChannelBreak()
        {
            base.OnChannelBreak();
            // Uses the same stop-and-clear sequence as OnOwnerDeath, with no damage or buffs.
            int count = m_AllSkillEffect.Count;
            for (int i = 0; i < count; ++i)
            {
                BaseEffect effect = m_AllSkillEffect[i];
                if (effect != null)
                {
                    effect.OnStopEffect();
                }
            }

            m_SkillTargetList.Clear();
            m_AllSkillEffect.Clear();
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            int count = m_AllSkillEffect.Count;
            for (int i = 0; i < count; ++i)
            {
                BaseEffect effect = m_AllSkillEffect[i];
                if (effect != null)
                {
                    effect.OnStopEffect();
                }
            }

            m_SkillTargetList.Clear();
            m_AllSkillEffect.Clear();
        }

        /// <summary>
        /// Always true, so the owner is forced to stand while this skill is cast.
        /// </summary>
        protected override bool ForceStandWhenSpellInternal()
        {
            return true;
        }
    }
}
