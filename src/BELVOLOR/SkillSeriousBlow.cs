/*
 * A channelled strike. Spell start creates a charge effect on the caster and keeps it. Channel
 * finish plays a release effect, damages the target, knocks it back along the caster-to-target
 * line and resets the owner's priority target. Cleanup removes the charge effect if it is still
 * held.
 */
namespace BELVOLOR
{
    public class SkillSeriousBlow : BaseSkill
    {
        protected BaseEffect m_ChargeFx;

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_ChargeFx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner.Position, m_Owner.Rotation, Config.EffectArray[1]);
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            // The knockback distance is ValueFloatArray[1] and its duration is ValueFloatArray[0];
            // GridNavUtility.GetStraightPath clips the end point.
            TrueSync.TSVector3 dir = (Target.Position - m_Owner.Position).normalized;
            TrueSync.TSVector3 reach = Target.Position + dir * (TrueSync.FP)Config.ValueFloatArray[1];
            reach = GridNavUtility.GetStraightPath(Target.Position, reach);
            Target.Drag.StartDrag(reach, (TrueSync.FP)Config.ValueFloatArray[0], 0, 0, EDragType.Knockback);
            m_Owner.Skill.ResetPriorityTarget();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Clearing the field after removal stops a second Cleanup from removing the same
            // effect again.
            if (m_ChargeFx != null)
            {
                MMLib.HUSingleton<EffectManager>.Instance.RemoveEffect(m_ChargeFx, m_Owner);
                m_ChargeFx = null;
            }
        }
    }
}
