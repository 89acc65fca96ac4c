/*
 * When the battle starts, the owner gets a buff that subtracts a flat ValueIntArray[0] from
 * attribute type ValueIntArray[1]. Each normal or critical attack hit then rolls against
 * ValueIntArray[2] to put a second buff on the target for ValueIntArray[3]. Subscriptions are
 * paired in OnActivate and OnDeactivate.
 */
namespace BELVOLOR
{
    public class SpecialityThunderStrike : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (EGamplayMsg.BattleStart != msg) return;

            BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[0]);
            if (addData != null)
            {
                // The value is negated, so ValueIntArray[0] = 40 stores -40.
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                addData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Ignorable hits neither roll nor add the target buff.
            if (IgnoreImpactByDamageBehaviour(msg)) return;

            if (EHurtBy.Attack == hurtBy || EHurtBy.AttackCrit == hurtBy)
            {
                // The roll is made only for Attack and AttackCrit; with ValueIntArray[2] = 25,
                // only rolls below 25 add the buff.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[2])
                {
                    BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this,
                        Config.BuffArray[1]);
                    if (addData != null)
                    {
                        // Only the lifetime is set on this buff, and no attribute parameters are
                        // written.
                        addData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                    }
                }
            }
        }
    }
}
