/*
 * On battle start the owner gets a buff with heal ratio ValueIntArray[0] percent. After that, each
 * normal or critical attack hit puts another buff on the struck target, with heal ratio
 * ValueIntArray[1] percent lasting ValueIntArray[2]. Both handlers are subscribed in OnActivate
 * and removed in OnDeactivate.
 */
namespace BELVOLOR
{
    public class SpecialityReliefHeal : BaseSkill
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
                // ValueIntArray[0] = 10 becomes a ratio of 0.1.
                addData.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits whose HurtEventMsg the base check marks as ignorable add nothing.
            if (IgnoreImpactByDamageBehaviour(msg)) return;

            // Other EHurtBy sources do not trigger the target buff.
            if (EHurtBy.Attack == hurtBy || EHurtBy.AttackCrit == hurtBy)
            {
                // The owner is the source, but the buff goes on the target.
                BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this,
                    Config.BuffArray[1]);
                if (addData != null)
                {
                    addData.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    addData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
