/*
 * A passive skill that strikes back when its owner is hit by a normal or critical attack. On a
 * percent roll it puts two buffs on the attacker: one carries damage parameters and one has a
 * negative attribute ratio. Both buffs share the lifetime from ValueIntArray[2].
 */
namespace BELVOLOR
{
    public class SkillPoisonArmor : BaseSkill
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
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            if (hurtBy != EHurtBy.AttackNormal && hurtBy != EHurtBy.AttackCrit)
            {
                return;
            }
            // The chance is ValueIntArray[0], raised by ValueIntArray[4] when the attacker's actor
            // type equals ValueIntArray[3]. For example, 20 plus 15 gives a threshold of 35
            // against that type.
            int nRandomRatio = Config.ValueIntArray[0];
            if ((int)attacker.Attr.ActorType == Config.ValueIntArray[3])
            {
                nRandomRatio += Config.ValueIntArray[4];
            }

            if (RandomMaker.FrameRandomer.FastRand(0, 100) < nRandomRatio)
            {
                int nLifeTime = Config.ValueIntArray[2];
                BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, attacker, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                    stackData.SetExtraParam(EStackIntParam.nDamageBehaviour, (int)EDamageBehaviour.Normal);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                }

                // The second buff is added whether or not the first one was, and it reuses the
                // stackData variable.
                stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, attacker, this, Config.BuffArray[1]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // The percent is negated, so ValueIntArray[1] of 10 gives -0.1.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[1] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                }
            }
        }
    }
}
