/*
 * Passive that listens to the global attack-miss event while active and, on a chance roll,
 * punishes the caster who missed. A successful roll runs two frame-timer steps, each carrying the
 * caster as user data: an effect at zero delay, then damage plus a debuff after
 * ValueFloatArray[0]. Deactivation unsubscribes, and owner death cancels both pending callbacks,
 * so neither step runs for a dead owner.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillArcaneMastery : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent += OnAttackMissHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent -= OnAttackMissHandler;
        }

        private void OnAttackMissHandler(HurtEventMsg hurtEventMsg)
        {
            if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
                return;
            if (m_Owner.IsLogicDeath())
                return;

            // Only the caster's camp is compared with the owner's; the target of the miss is not
            // checked.
            if (hurtEventMsg.Caster.CampType == m_Owner.CampType)
                return;

            // With ValueIntArray[0] of 30, rolls 0 to 29 pass.
            var nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (nRandom < Config.ValueIntArray[0])
            {
                HUSingleton<FrameTimerManager>.Instance.Invoke(0, CreateFx, hurtEventMsg.Caster);
                HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), CreateDamage, hurtEventMsg.Caster);
            }
        }

        private void CreateFx(object userData)
        {
            var target = userData as Actor;
            // The caster may have died during the delay, so it is checked again here.
            if (!target.IsLogicDeath())
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0]);
        }

        private void CreateDamage(object userData)
        {
            var target = userData as Actor;
            if (!target.IsLogicDeath())
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Passive);
                var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    // The debuff's value is the negated ValueIntArray[1], its attribute comes from
                    // ValueIntArray[2] and its duration from ValueIntArray[3].
                    buff.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[1]);
                    buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateDamage);
        }
    }
}
