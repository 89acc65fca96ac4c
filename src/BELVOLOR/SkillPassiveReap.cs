/*
 * Passive that reacts to the owner's attack events while active. Hitting a target that has the
 * MarkDeepSea status grants the owner a flat attribute buff, and this works for any hurt source.
 * Normal and crit attacks also roll a chance to apply BuffArray[1] to the target, whether or not
 * the target is marked.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillPassiveReap : BaseSkill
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

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // The shared BaseSkill filter can skip both the self buff and the chance roll.
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // This check does not depend on hurtBy, so skill damage against a marked target also
            // grants the buff.
            if (target.Attr.IsEnableBuffStatus(EBuffStatus.MarkDeepSea))
            {
                BuffStackData buff_stack_data = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                    m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (buff_stack_data != null)
                {
                    buff_stack_data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    buff_stack_data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    // The ratio is zeroed so only the flat ValueIntArray[0] applies.
                    buff_stack_data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buff_stack_data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }

            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                // Proc when the roll is below ValueIntArray[3]. Since the roll starts at 0, a
                // value of 0 never procs.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[3])
                {
                    BuffStackData buff_stack_data = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                        m_Owner, target, this, Config.BuffArray[1]);
                    if (buff_stack_data != null)
                    {
                        // Proc buff lifetime comes from ValueIntArray[4].
                        buff_stack_data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                    }
                }
            }
        }
    }
}
