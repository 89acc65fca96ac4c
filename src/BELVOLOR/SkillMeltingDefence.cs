/*
 * On each normal or critical attack by the owner, debuffs the target, lowering the configured
 * attribute by a percentage for a set lifetime. The handler is attached to the owner's attack
 * event from OnActivate to OnDeactivate.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillMeltingDefence : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // 技能造成的伤害不触发增益
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // 只有普通攻击才有效
            if (hurtBy != EHurtBy.Attack && hurtBy != EHurtBy.AttackCrit)
            {
                return;
            }
            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, target, this, Config.BuffArray[0]);
            if (buff != null)
            {
                // The percent is negated, so ValueIntArray[0] = 20 becomes -0.2. The attribute
                // type comes from ValueIntArray[1] and the lifetime from ValueIntArray[2].
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            };
        }
    }
}
