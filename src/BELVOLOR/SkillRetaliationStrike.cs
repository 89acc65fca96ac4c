/*
 * When the owner takes non-passive damage, rolls a chance to hit the attacker back with a share of
 * that damage plus the skill's own percent damage. The hurt handler is attached from OnActivate to
 * OnDeactivate.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillRetaliationStrike : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            // 被动效果的伤害不触发
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
            {
                return;
            }

            // 忽略触发
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Chance check: a roll from FastRand(0, 100) below ValueIntArray[0] triggers the
            // strike back.
            var random = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (random < Config.ValueIntArray[0])
            {
                // Reflected damage is ValueIntArray[1] percent of the damage taken, so 400 at 25
                // gives 100.
                var damage = MathUtility.RoundToInt(nDamage * Config.ValueIntArray[1] * 0.01f);
                // Both hits carry Passive, so an attacker with this skill skips them at the check
                // above instead of reflecting back and forth. The reflected part is also kept out
                // of skill statistics.
                HUSingleton<DamageManager>.Instance.DoHurt(Owner, attacker, damage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.DontCountSkillStatistics | EDamageBehaviour.Passive);
                HUSingleton<DamageManager>.Instance.DoHurt(Owner, attacker, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Passive);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, attacker, Config.HitEffectID);
            }
        }
    }
}
