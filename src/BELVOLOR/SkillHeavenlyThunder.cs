/*
 * Marks each target with a cast effect and, after a frame delay, strikes it for skill damage,
 * adding extra damage for distant targets. Per-target data goes into pooled CacheEntity objects
 * that are passed as timer user data. DoThunderDamage consumes one entry and returns it to the
 * pool.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHeavenlyThunder : BaseSkill
    {
        /// <summary>
        /// Pool of per-target entries with an initial size of 5; each entry is recycled once its
        /// strike fires.
        /// </summary>
        private HUClassObjectPool<CacheEntity> m_Pool = new HUClassObjectPool<CacheEntity>(5);

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            //施法特效
            foreach (var target in Targets)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, target, Config.EffectArray[0]);

                int hurtValue = Config.SkillHurtPercent;
                // Targets farther than ValueIntArray[0] on the XZ plane get ValueIntArray[1]
                // added, so 100 + 50 gives 150.
                if (MathUtility.XZDistance(target.Position, Owner.Position) > Config.ValueIntArray[0])
                {
                    hurtValue += Config.ValueIntArray[1];
                }

                var cache = m_Pool.Spawn();
                cache.Target = target;
                cache.HurtValue = hurtValue;
                // The delay is ValueFloatArray[0] rounded to an int.
                HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueFloatArray[0].RoundToInt(), DoThunderDamage, cache);
            }
        }

        private void DoThunderDamage(object userData)
        {
            var cache = userData as CacheEntity;
            if (cache == null)
            {
                return;
            }

            HUSingleton<DamageManager>.Instance.DoHurt(Owner, cache.Target, cache.HurtValue, Config.HurtType);
            HUSingleton<EffectManager>.Instance.StartEffect(Owner, cache.Target, Config.HitEffectID);
            m_Pool.Recycle(cache);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // On BeBreak, pending strikes still land; any other reason cancels them.
            if (reason == ECleanupReason.BeBreak)
            {
                return;
            }

            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoThunderDamage);
        }

        /// <summary>
        /// Holds one target and its precomputed hurt value between scheduling and the delayed
        /// strike.
        /// </summary>
        private class CacheEntity
        {
            public Actor Target;
            public int HurtValue;
        }
    }
}
