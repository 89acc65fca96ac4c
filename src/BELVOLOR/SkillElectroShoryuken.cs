/*
 * Casts a strike that deals pure damage proportional to each target's HP and knocks back targets
 * close to the owner. OnSpellFxStart starts a cast effect on the owner and keeps it in m_Fx.
 * OnSpellStart applies the hits, and Cleanup stops the stored effect.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillElectroShoryuken : BaseSkill
    {
        protected BaseEffect m_Fx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_Fx = HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            foreach (var target in Targets)
            {
                // Damage is a percentage of the target's Attr.HP. With ValueIntArray[0] = 10 and
                // 2000 HP, 0.1 * 2000 rounds to 200.
                int hpDamage = (Config.ValueIntArray[0] * 0.01f * target.Attr.HP).RoundToInt();
                HUSingleton<DamageManager>.Instance.DoHurt(Owner, target, hpDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, target, Config.HitEffectID);
                // Only targets within ValueIntArray[1] on the XZ plane are pushed along the
                // owner-to-target direction by ValueFloatArray[0], and the landing point is
                // snapped to the nearest walkable grid.
                if (MathUtility.XZDistance(target.Position, Owner.Position) < Config.ValueIntArray[1])
                {
                    var dir = (target.Position - Owner.Position).normalized;
                    var movePos = target.Position + dir * Config.ValueFloatArray[0];
                    movePos = GridNavUtility.FindNearestWalkableGrid(movePos);
                    target.Drag.StartDrag(movePos, Config.ValueFloatArray[1], 0, 0, EDragType.Knockback);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            if (m_Fx != null)
            {
                // The effect is stopped only if it still belongs to this owner, but the reference
                // is dropped either way.
                if (m_Fx.Owner == Owner)
                {
                    m_Fx.OnStopEffect();
                }
                m_Fx = null;
            }
        }
    }
}
