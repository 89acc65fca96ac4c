/*
 * A passive skill that gives its owner two self buffs. One is added when the game starts and has
 * nIgnoreLifeTime set. The other may be added each time the owner takes damage and has a lifetime
 * from config. Activation subscribes both handlers and deactivation removes them, so neither runs
 * while the skill is inactive.
 */
namespace BELVOLOR
{
    public class SkillBaldSkin : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.on_start_game)
            {
                return;
            }

            // Start-of-game buff: flat value 0 and a ratio of ValueIntArray[0] as a percent (25
            // becomes 0.25), applied to the attribute type in ValueIntArray[1], with
            // nIgnoreLifeTime set to 1 instead of a lifetime.
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
            }
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // ValueIntArray[2] is the chance threshold compared against FastRand(0, 100); a value
            // of 0 or less never passes.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[2])
            {
                BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (stackData != null)
                {
                    // This buff has the opposite shape to the start-of-game one: a flat value from
                    // ValueIntArray[3], ratio 0, attribute type ValueIntArray[4] and a timed
                    // lifetime from ValueIntArray[5].
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[3]);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
                }
            }
        }
    }
}
