/*
 * When the owner takes damage, a percent roll may start a delayed storm. A visual starts at once
 * and OnKeyFrame adds up frame time. Once Config.FxCPTime is reached, every actor in the area is
 * hit, and the owner heals by the same amount for each target. m_bTriggerStorm is the gate shared
 * by the hurt handler and the frame loop: while it is set, further hits can neither restart nor
 * reset the timer. Cleanup clears both fields, so a pending storm is dropped.
 */
using RandomMaker;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillFrostStorm : BaseSkill
    {
        protected bool m_bTriggerStorm;
        protected int m_nStormTimer;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            
            
            // The timer stops advancing while the owner is logically dead; it does not fire.
            if (m_Owner.IsLogicDeath())
                return;
            
            if (m_bTriggerStorm)
            {
                m_nStormTimer += nFrameDelta;
                if (m_nStormTimer >= Config.FxCPTime)
                {
                    DoDamages();
                    m_bTriggerStorm = false;
                }
            }
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg)) return;
            if (m_bTriggerStorm) return;
            if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                m_bTriggerStorm = true;
                m_nStormTimer = 0;
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            }
        }

        private void DoDamages()
        {
            var actors = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (var target in actors)
            {
                // Damage is a percent of the target's MaxHP, capped by a percent of the owner's
                // PhysicAttack. MaxHP 10000 with [1]=10 gives 1000, and PhysicAttack 500 with
                // [2]=150 gives 750, so 750 is dealt.
                int valueByPercent = MathUtility.RoundToInt(target.Attr.MaxHP * Config.ValueIntArray[1] * 0.01f);
                int valueByAtk = MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * Config.ValueIntArray[2] * 0.01f);
                if (valueByPercent > valueByAtk)
                    valueByPercent = valueByAtk;
                // The SkillFrostStorm flag is what SkillFrostGiantPower checks to exempt this hit
                // from its filters.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, valueByPercent, Config.HurtType, EHurtBy.Skill, "SkillFrostStorm", EDamageBehaviour.SPELL);
                // The owner heals the capped amount once per target, so three targets give three
                // heals.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, valueByPercent, EHurtType.AddHPConst, EHurtBy.Skill, "None", EDamageBehaviour.None);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            m_bTriggerStorm = false;
            m_nStormTimer = 0;
        }
    }
}
