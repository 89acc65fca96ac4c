/*
 * Sprint skill built on the sprint template. PrepareData fills the template's sprint duration and
 * collision area and keeps the knock-up settings. Each actor the sprint collides with in front of
 * the owner is thrown along the owner-to-target line, damaged and shown a hit effect. When the
 * drag ends, OnDragFinishInternal adds a buff on the given target whose absorb value scales with
 * the owner's armour.
 */
using TrueSync;

namespace BELVOLOR
{
    // 幻魂之刺-技能逻辑
    public class SkillSpiritualThorn : SkillTemplateSprint
    {
        protected float m_fHitFlyDistance;
        protected float m_fHitFlyHeight;
        protected float m_fHitFlyDuration;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }

        protected override void PrepareData()
        {
            // ValueIntArray[0] and [1] feed the template; float entries 0 to 2 are the knock-up
            // distance, height and duration.
            m_nSprintDuration = Config.ValueIntArray[0];
            m_nCollisionAreaID = Config.ValueIntArray[1];

            m_fHitFlyDistance = Config.ValueFloatArray[0];
            m_fHitFlyHeight = Config.ValueFloatArray[1];
            m_fHitFlyDuration = Config.ValueFloatArray[2];
        }

        protected override void OnDragFinishInternal(Actor target)
        {
            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // The absorb amount is a percent of armour: 200 armour with ValueIntArray[2] at 50
                // gives 100. The attribute keys below match those BuffSpiritualThorn reads on
                // start and stop.
                int value = MathUtility.RoundToInt(m_Owner.Attr.Armour * Config.ValueIntArray[2] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nDamageValue, value);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);

                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[3]);
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
            }
        }

        protected override bool OnCollisionHit(Actor owner, Actor target)
        {
            TSVector3 direction = (target.Position - m_Owner.Position).normalized;
            // Actors behind the owner, where the direction has a negative dot product with its
            // facing, are skipped and reported as not hit.
            if (TSVector3.Dot(direction, m_Owner.Forward) < FP.Zero) return false;

            TSVector3 targetPosition = target.Position + direction * (FP)m_fHitFlyDistance;
            targetPosition = GridNavUtility.GetStraightPath(target.Position, targetPosition);
            // The landing point goes through GridNavUtility.GetStraightPath from the target's
            // position before the hit-fly drag starts.
            target.Drag.StartDrag(targetPosition, (FP)m_fHitFlyDuration, FP.Zero, (FP)m_fHitFlyHeight, EDragType.HitFly, null, null, EDragLevel.None);

            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner,
                                                             target,
                                                             Config.SkillHurtPercent,
                                                             Config.HurtType,
                                                             EHurtBy.Skill,
                                                             "None",
                                                             EDamageBehaviour.None);

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);
            return true;
        }

        /// <summary>
        /// Left empty so this sprint sets no priority target.
        /// </summary>
        protected override void SetPriorityTarget(Actor target) { }
    }
}
