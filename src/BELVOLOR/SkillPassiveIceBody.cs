/*
 * When the owner takes damage that the behaviour filter accepts and that does not come from a
 * buff, a percent roll against ValueIntArray[0] may put BuffArray[0] on the attacker with lifetime
 * ValueIntArray[1].
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillPassiveIceBody : BaseSkill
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

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg)) return;
            // Buff-sourced hits never roll, however often they land.
            if (hurtBy != EHurtBy.Buff && FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, attacker, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
