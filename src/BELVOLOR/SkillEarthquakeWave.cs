/*
 * Reacts to damage the owner takes while the skill is active. For each hit that is not passive and
 * not filtered, it rolls a percent chance. On success it plays an effect at once and, after a
 * delay, hits every actor in the area for a share of that actor's max HP. Owner death cancels
 * pending damage.
 */
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SkillEarthquakeWave : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            m_Owner.OnHurtDamageEvent += OnHurtDamageEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.OnHurtDamageEvent -= OnHurtDamageEvent;
        }

        protected void OnHurtDamageEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Each qualifying hit rolls separately, so several delayed waves can be pending at
            // once.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
                // The delay is rounded to whole frames.
                FrameTimerManager.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), ProcessDamage);
            }
        }

        private void ProcessDamage(object userData)
        {
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            if (actors == null)
            {
                return;
            }

            foreach (Actor target in actors)
            {
                // The damage scales with each target's own MaxHP. For example, MaxHP 5000 with
                // ValueIntArray[1] 10 gives 500.
                int nDamage = MathUtility.RoundToInt(target.Attr.MaxHP * Config.ValueIntArray[1] * 0.01f);
                DamageManager.Instance.DoHurt(m_Owner, target, nDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage | EDamageBehaviour.FrozenPassive);
                EffectManager.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            }
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);

            // This removes scheduled waves so none lands after the owner dies.
            FrameTimerManager.Instance.CancelInvoke(ProcessDamage);
        }
    }
}
