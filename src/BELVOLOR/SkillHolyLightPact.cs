/*
 * Links the owner to one target. On spell start it starts three effects, records the target as the
 * linked target, and adds five buff stacks: a damage-modify buff and two attribute buffs on the
 * target, then the same two attribute buffs on the owner. While active it watches every actor
 * death, and when the linked target dies it stops the line and PP effects and clears the link.
 * SkillPassiveFortitude reads LinkedTarget to decide where shared damage goes.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillHolyLightPact : BaseSkill
    {
        /// <summary>
        /// Only these two effects are kept, so they can be stopped when the link ends; the first
        /// effect on the owner is not stored.
        /// </summary>
        protected BaseEffect m_LineEffect;
        protected BaseEffect m_PPEffect;
        /// <summary>
        /// Null before the first cast and again after RemoveEffect.
        /// </summary>
        protected Actor m_LinkedTarget;
        public Actor LinkedTarget
        {
            get
            {
                return m_LinkedTarget;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += ActorDeathHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= ActorDeathHandler;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            m_LineEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[1], false);
            m_PPEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[2], false);
            m_LinkedTarget = Target;
            // ValueIntArray layout: [0] damage percent, [1] and [2] ratio percent and attribute
            // type for BuffArray[1], [3] and [4] for BuffArray[2], [5] lifetime shared by all five
            // stacks.
            int nLifeTime = Config.ValueIntArray[5];
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[1]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                // The fixed value is set to 0 here and on the other three attribute stacks, so
                // only the ratio varies between them.
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[2]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
            // 对owner施法
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
        }

        public void ActorDeathHandler(Actor actor)
        {
            // Deaths of any other actor are ignored.
            if (actor == LinkedTarget)
            {
                // Only the effects and link are cleared; buff stacks already added are not touched
                // here.
                RemoveEffect();
            }
        }

        protected void RemoveEffect()
        {
            if (m_LineEffect != null)
            {
                m_LineEffect.OnStopEffect();
                m_LineEffect = null;
            }

            if (m_PPEffect != null)
            {
                m_PPEffect.OnStopEffect();
                m_PPEffect = null;
            }

            // With the link cleared, SkillPassiveFortitude finds no target and shares no damage.
            m_LinkedTarget = null;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // On BeBreak the link and its effects stay in place; every other reason ends them.
            if (reason == ECleanupReason.BeBreak)
            {
                return;
            }
            RemoveEffect();
        }
    }
}
