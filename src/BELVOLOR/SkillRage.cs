/*
 * Plays a sound and starts an effect when the spell starts, and starts a cast-motion effect at FX
 * start. When the channel finishes, the owner gets a damage buff from ValueIntArray[0]. Every
 * actor in the skill area then gets BuffArray[1], the skill hurt and a hit effect, and after that
 * the owner gets a second damage buff from ValueIntArray[2]. All buffs added here share the
 * lifetime ValueIntArray[1]. For the AI, the candidate list is the set of actors in the area
 * around one chosen tendency target.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillRage : BaseSkill
    {
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            // Sort with ESelectPriority.DistanceLow picks one actor; when it returns null, the
            // area is centred on the owner instead.
            Actor targetActor = HUSingleton<SelectFliterFactory>.Instance.Sort(m_Owner, tendencyTargets, ESelectPriority.DistanceLow);
            TSVector3 pos = targetActor != null ? targetActor.Position : m_Owner.Position;
            // The result is the area query, not the tendency list, so the AI sees everyone the
            // area would reach from that point.
            return HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, pos, Config.AreaData);
        }

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // 施法动作效果
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            // Percents become ratios, so 20 becomes 0.2; the lifetime read here is reused for
            // every later stack in this method.
            float fDamageRatio1 = Config.ValueIntArray[0] * 0.01f;
            int nLifeTime = Config.ValueIntArray[1];
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, fDamageRatio1);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
            
            // This overload takes no position, unlike the AI query, so the area is resolved from
            // the owner and Config.AreaData.
            List<Actor> units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nCount = units.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = units[i];
                // Each actor gets its buff before its hurt, and the result replaces buffStackData,
                // so the self buff added later needs its own add call.
                buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                }
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, Config.HitEffectID, false);
            }

            // 给自己加BUFF
            float fDamageRatio2 = Config.ValueIntArray[2] * 0.01f;
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, fDamageRatio2);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
        }
    }
}
