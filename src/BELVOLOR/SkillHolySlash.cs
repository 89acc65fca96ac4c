/*
 * Area slash that damages every actor found in the configured area, buffs each one, and heals the
 * owner by the damage each hit dealt. A flag links the heal to the slash: OnSpellStart tags its
 * DoHurt calls with the string "SkillHolySlash", and the owner's attack-target handler acts only
 * on messages with that flag, so the owner's other attacks do not heal.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHolySlash : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
            _ = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The target list is replaced by the area search result, so any targets held before
            // are dropped.
            ExtensionUtility.ClearAndClone(m_Targets, HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData));
            foreach (var item in Targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, item, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillHolySlash");
                _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.HitEffectID);
                var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, item, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    // The buff ratio is a percent, so 30 becomes 0.3. The attribute type and
                    // lifetime come from the next two ints.
                    buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (msg.Flag != "SkillHolySlash")
                return;

            // Heals the owner by nDamage, the amount reported for the hit, as a constant HP gain.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }
    }
}
