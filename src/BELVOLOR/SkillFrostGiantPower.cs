/*
 * On each owner attack, rolls a chance to do three things: cleanse the owner's debuffs, debuff the
 * target, and give the owner a ratio-based attribute buff. Hits tagged SkillFrostStorm or
 * SkillIceWhirlwind, the flags the two skills of those names in this namespace put on their
 * damage, skip the buff-source and damage-behaviour filters. Only the dead-target check applies to
 * those hits before the roll.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillFrostGiantPower : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetEvent;
        }

        private void OnAttackTargetEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits tagged by those two skills skip both checks below; every other hit must pass
            // them.
            if (msg.Flag != "SkillFrostStorm" && msg.Flag != "SkillIceWhirlwind")
            {
                if (hurtBy == EHurtBy.Buff)
                    return;
                if (IgnoreImpactByDamageBehaviour(msg))
                    return;
            }

            // This check applies to every hit, tagged or not, so a target that is already
            // logically dead gets nothing.
            if (target.IsLogicDeath())
                return;

            if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                m_Owner.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
                BuffStackData hitBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (hitBuff != null)
                    hitBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                BuffStackData selfBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (selfBuff != null)
                {
                    selfBuff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // The flat value is zeroed and ValueIntArray[2] is read as a percent: 20
                    // becomes a ratio of 0.2 on the attribute type in ValueIntArray[3].
                    selfBuff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                    selfBuff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                    selfBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }
    }
}
