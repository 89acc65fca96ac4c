/*
 * Damages every actor found in Config.AreaData centred on the owner's CPCracked control point,
 * with a per-target chance of a buff. The AI target search, the spell itself and the ground decal
 * all resolve the same control point. That keeps what the AI expects to hit, what is hit and what
 * is drawn in step, so renaming the point in one place only would split them apart.
 */
using System.Collections.Generic;
using MMLib;
using RandomMaker;
using TrueSync;

namespace BELVOLOR
{
    public class SkillCrackedEarth : BaseSkill
    {
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            TSVector3 cpPos = m_Owner.GetControlPoint("CPCracked");
            return HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, cpPos, Config.AreaData);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            TSVector3 cpPos = m_Owner.GetControlPoint("CPCracked");
            List<Actor> actors = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, cpPos, Config.AreaData);
            for (int i = actors.Count - 1; i >= 0; i--)
            {
                Actor target = actors[i];
                // Damage is dealt before the chance roll, so a target takes the hit even when the
                // buff roll fails.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                // ValueIntArray[0] is the percent chance and ValueIntArray[1] the buff lifetime.
                if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
                {
                    BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                    if (buff != null)
                        buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override TSVector3 GetDecalCenter()
        {
            return m_Owner.GetControlPoint("CPCracked");
        }
    }
}
