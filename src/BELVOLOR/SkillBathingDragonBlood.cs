/*
 * Listens to the owner's hurt event while active. On hits that pass the damage-behaviour filter,
 * it rolls a chance to add a buff from BuffArray[0] to the owner itself, with a lifetime and an
 * attribute ratio taken from the config.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 沐浴龙血
    /// </summary>
   public class SkillBathingDragonBlood : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            // 1.1 屏蔽非普通 攻击伤害
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // 2.2 条件概率 触发
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                // This is reached only when the FastRand(0, 100) roll is below ValueIntArray[0],
                // so that value acts as a percent chance.
                BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    // The config stores the ratio as a whole-number percent, so 20 becomes 0.2.
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                }
            }
        }
    }
}
