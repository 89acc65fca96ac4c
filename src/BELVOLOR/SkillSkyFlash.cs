/*
 * A dash attack. The skill's own MovementModule drags the caster toward the target, and during the
 * dash the caster's BeAttack ability is disabled and ControllImmune is enabled. On arrival the
 * target gets a buff, damage and a hit effect. Other actors swept on the way are thrown up and
 * damaged once each, tracked in m_CacheHits. Activation wires the movement callbacks, OnSpellStart
 * starts the drag and OnKeyFrame drives it. The ability change is undone on drag finish, phase
 * finish or cleanup, whichever comes first.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class SkillSkyFlash : BaseSkill
    {
        protected MovementModule m_Movement = new MovementModule();

        /// <summary>
        /// True while this skill holds the BeAttack disable and ControllImmune status. Each restore
        /// path checks and clears it, so the change is undone once.
        /// </summary>
        protected bool m_bHasChangeAbility;
        /// <summary>
        /// True while the drag started in OnSpellStart is running; OnKeyFrame checks the
        /// early-finish distance only while it is set.
        /// </summary>
        protected bool m_bStartMovemnet;
        /// <summary>
        /// Bystanders already thrown during the current dash; cleared at spell start, phase finish
        /// and cleanup.
        /// </summary>
        protected HashSet<Actor> m_CacheHits = new HashSet<Actor>();

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            m_Movement.OnDragFinishEvent = DragFinishHandler;
            m_Movement.OnCollisionEvent = CollisionHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Movement.OnDragFinishEvent = null;
            m_Movement.OnCollisionEvent = null;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The drag distance is the XZ gap between the actors' edges. For example, centres 10
            // apart with radii 1 and 0.5 give 8.5.
            FP distance = MathUtility.XZDistance(m_Owner.Position, Target.Position) - (FP)Target.Attr.Radius - (FP)m_Owner.Attr.Radius;
            // The flag keeps the ability change from being applied twice if OnSpellStart runs
            // again before a restore.
            if (!m_bHasChangeAbility)
            {
                m_bHasChangeAbility = true;
                m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
            }

            // The float duration from config is rounded to an int for StartDrag.
            int duration = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            m_CacheHits.Clear();
            // The result is kept so that OnKeyFrame does not force-finish a drag that never
            // started.
            m_bStartMovemnet = m_Movement.StartDrag(m_Owner, Target.Position, duration, distance, 0, EDragType.Drag);
            // A self buff with a damage ratio of ValueIntArray[0] percent and lifetime
            // ValueIntArray[1], the same lifetime later given to the target's buff.
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            m_Owner.Skill.SetPriorityTarget(Target);
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();
            m_Movement.Cleanup(false);
            m_bStartMovemnet = false;
            if (m_bHasChangeAbility)
            {
                m_bHasChangeAbility = false;
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
            }
            m_CacheHits.Clear();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            // Once the caster's centre is within the target's radius on the XZ plane, ForceFinish
            // is set before the movement is ticked in the same frame.
            if (m_bStartMovemnet && MathUtility.XZDistance(m_Owner.Position, Target.Position) <= (FP)Target.Attr.Radius)
            {
                m_Movement.ForceFinish = true;
            }

            if (m_Movement != null)
            {
                m_Movement.OnKeyFrame(nFrameDelta);
            }
        }

        /// <summary>
        /// On arrival the target gets BuffArray[0], damage and the hit effect. The caster's ability
        /// change is then undone at once instead of waiting for phase finish.
        /// </summary>
        protected void DragFinishHandler(EDragType dragType)
        {
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            m_bStartMovemnet = false;
            if (m_bHasChangeAbility)
            {
                m_bHasChangeAbility = false;
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
            }
        }

        protected void CollisionHandler()
        {
            // The sweep area comes from the geometry template ID in ValueIntArray[3] and is
            // searched relative to the owner.
            GeometryAreaInfoTemplate infoData = MMLib.HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(Config.ValueIntArray[3]);
            List<Actor> hitTargets = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, infoData);
            if (hitTargets == null)
            {
                return;
            }

            foreach(var hit in hitTargets)
            {
                if (hit == Target)
                {
                    continue;
                }
                if (m_CacheHits.Contains(hit))
                {
                    continue;
                }

                float nKnockBackOriginDis = Config.ValueFloatArray[1];
                float nKnockBackSpeed = Config.ValueFloatArray[2];
                float nFlyHeight = Config.ValueFloatArray[3];

                // Actors behind the caster, whose direction has a negative dot product with the
                // caster's forward, are skipped. An actor exactly beside it (dot 0) is still hit.
                TSVector3 dir = (hit.Position - m_Owner.Position).normalized;
                FP dot = TSVector3.Dot(dir, m_Owner.Forward);
                if (dot < FP.Zero)
                {
                    continue;
                }

                // Each bystander is thrown ValueFloatArray[1] units away from the caster, with
                // values [3] and [2] as fly height and speed. It takes the hurt percent in
                // ValueIntArray[2] instead of the skill's main percent.
                TSVector3 target = hit.Position + dir * (FP)nKnockBackOriginDis;
                target = GridNavUtility.GetStraightPath(hit.Position, target);
                hit.Drag.StartDrag(target, (FP)nFlyHeight, (FP)nKnockBackOriginDis, (FP)nKnockBackSpeed, EDragType.HitFly);
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, hit, Config.ValueIntArray[2], Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);

                // Recording the hit means repeated collision callbacks within one dash damage each
                // bystander only once.
                m_CacheHits.Add(hit);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cleanup repeats the phase-finish teardown and also clears the priority target set in
            // OnSpellStart.
            m_Movement.Cleanup(false);
            m_bStartMovemnet = false;
            if (m_bHasChangeAbility)
            {
                m_bHasChangeAbility = false;
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
            }
            m_Owner.Skill.SetPriorityTarget(null);
            m_CacheHits.Clear();
        }
    }
}
