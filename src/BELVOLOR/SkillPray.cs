/*
 * Passive that watches every attack in the match. When a friendly caster's non-buff hit passes the
 * damage-behaviour filter and wins a chance roll, the skill's buff is added to that hit's target,
 * credited to the caster. Casters whose country type is not 极北联盟 get a bonus chance.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    // 祷告
    public class SkillPray : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnGlobalAttackEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnGlobalAttackEvent;
        }

        private void OnGlobalAttackEvent(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (msg.eHurtBy == EHurtBy.Buff)
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            if (!m_Owner.IsFriend(msg.Caster))
            {
                return;
            }

            // 萝拉[25%]；贝尔蒂埃[50%]；艾略特[50%]；所有英雄[10%]蝴蝶结
            int chance = Config.ValueIntArray[0];
            // Example: with ValueIntArray[0] at 10 and ValueIntArray[2] at 15, a caster from
            // another country rolls against 25, while a 极北联盟 caster rolls against 10.
            if (msg.Caster.CountryType != (int)HeroCountryType.极北联盟)
            {
                chance += Config.ValueIntArray[2];
            }

            int randomValue = RandomMaker.FrameRandomer.FastRand(0, 100);
            // Success needs the roll to be below chance; any roll at or above it ends here.
            if (randomValue >= chance)
            {
                return;
            }

            // - [Config.BuffArray[0]=5510201] 蝴蝶结效果
            BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(msg.Caster, msg.Target, this, Config.BuffArray[0]);
            if (bs != null)
            {
                // - [Config.ValueIntArray[1]=10] 持续回合数
                bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
