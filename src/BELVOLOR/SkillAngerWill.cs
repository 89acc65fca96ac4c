/*
 * Gives the owner two triggered effects: when one of its own magic or ultra-burst skills goes
 * straight from PostSpell back to PreSpell, the owner gains a self buff, and its normal or
 * critical attacks may put a second buff on the struck target. Both handlers are hooked to owner
 * events in OnActivate and unhooked in OnDeactivate. The pairs must stay matched, or a handler
 * would fire twice or keep firing after the skill is gone. The numbers come from
 * Config.ValueIntArray slots 0 to 4 and Config.BuffArray slots 0 and 1.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillAngerWill : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (skill == null) return;
            // Either behaviour bit is enough; a skill with neither bit is ignored whatever its
            // phase change.
            if (skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.UseMagic) || skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.UseUltraBurst))
            {
                if (from == ESkillState.PostSpell && to == ESkillState.PreSpell)
                {
                    BuffStackData selfBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                    if (selfBuff != null)
                    {
                        // The ratio is zeroed so the buff applies only the flat ValueIntArray[0]
                        // amount to the attribute type named in ValueIntArray[1].
                        selfBuff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                        selfBuff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                        selfBuff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                        selfBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg)) return;
            if (hurtBy == EHurtBy.Normal || hurtBy == EHurtBy.AttackCrit)
            {
                // ValueIntArray[3] acts as a percent chance: with 25, a roll below 25 applies
                // BuffArray[1] with lifetime ValueIntArray[4].
                if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[3])
                {
                    BuffStackData hitBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                    if (hitBuff != null)
                        hitBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }
    }
}
