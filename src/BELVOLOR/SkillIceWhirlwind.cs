/*
 * Hits every actor in the area twice. The first hit is pure damage, sized by the target's MaxHP
 * but capped by the owner's PhysicAttack. The second is a normal skill hit tagged
 * SkillIceWhirlwind. The owner's attack event then heals the owner by the damage of each tagged
 * hit, so the lifesteal follows only the second hit. SkillFrostGiantPower also recognises this
 * tag.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillIceWhirlwind : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetEvent;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var actors = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (var target in actors)
            {
                // MaxHP 8000 with [0]=5 gives 400, and PhysicAttack 300 with [1]=100 gives 300, so
                // 300 pure damage is dealt.
                int valueByPercent = MathUtility.RoundToInt(target.Attr.MaxHP * Config.ValueIntArray[0] * 0.01f);
                int valueByAtk = MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * Config.ValueIntArray[1] * 0.01f);
                if (valueByPercent > valueByAtk)
                    valueByPercent = valueByAtk;
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, valueByPercent, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillIceWhirlwind", EDamageBehaviour.None);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
            }
        }

        private void OnAttackTargetEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Any hit without this exact flag is ignored, including the pure hit, which uses an
            // overload that takes no flag here.
            if (msg.Flag != "SkillIceWhirlwind") return;
            // Heals the owner by the nDamage the event reports for the tagged hit.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill, "None", EDamageBehaviour.None);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }
    }
}
