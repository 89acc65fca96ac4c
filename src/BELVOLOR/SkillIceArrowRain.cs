/*
 * A timed area strike: OnSpellStart arms a timer and OnKeyFrame advances it past two config
 * thresholds. At the first, an effect marks the rain at the target's position; at the second,
 * enemies around that saved point take damage and a debuff. m_bBeginSpell gates the frame logic
 * and m_bTriggerRainEffect makes the effect start once. m_RainPosition carries the point from the
 * effect step to the damage step and to the decal.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillIceArrowRain : BaseSkill
    {
        protected bool m_bBeginSpell;
        protected int m_nSpellHandleTimer;
        protected bool m_bTriggerRainEffect;
        protected TSVector3 m_RainPosition;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // Clears any run left from an earlier cast before the new spell starts.
            m_bBeginSpell = false;
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_bBeginSpell = true;
            m_nSpellHandleTimer = 0;
            m_bTriggerRainEffect = false;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bBeginSpell)
            {
                m_nSpellHandleTimer += nFrameDelta;
                // Comparisons are strict: with [0]=500 and frame deltas of 100, the effect starts
                // when the timer reaches 600, not 500.
                if (!m_bTriggerRainEffect && m_nSpellHandleTimer > Config.ValueIntArray[0])
                {
                    // Captured once, so the damage lands where the effect appeared even if the
                    // target moves afterwards.
                    m_RainPosition = Target.Position;
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_RainPosition, Config.EffectArray[1]);
                    m_bTriggerRainEffect = true;
                }

                if (m_nSpellHandleTimer > Config.ValueIntArray[1])
                {
                    DoHurtEnemy(m_RainPosition);
                    // Clearing the flag ends the sequence, so the damage happens once per cast.
                    m_bBeginSpell = false;
                }
            }
        }

        protected void DoHurtEnemy(TSVector3 position)
        {
            // The radius is ValueFloatArray[0]; enemies of normal, hero and invoked types are
            // gathered.
            var actors = HUSingleton<ActorManager>.Instance.FindActorsByRange(m_Owner, position, (FP)Config.ValueFloatArray[0],
                EUnitTargetTeam.Enemy, EUnitTargetType.Normal | EUnitTargetType.Hero | EUnitTargetType.Invoked, false,
                ESelectFliter.Ignore_BeAttack_Enemy);
            int count = actors.Count;
            for (int i = 0; i < count; i++)
            {
                var target = actors[i];
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
                BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    // Negating ValueIntArray[2] with a zero ratio makes this a flat reduction of
                    // the attribute type in ValueIntArray[3].
                    buff.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[2]);
                    buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                    buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }

        public override TSVector3 GetDecalCenter()
        {
            return m_RainPosition;
        }
    }
}
