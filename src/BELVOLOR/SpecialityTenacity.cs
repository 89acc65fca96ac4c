/*
 * Each time the owner takes damage not marked ignorable, a frame random roll below
 * ValueIntArray[0] gives the owner a buff. The buff adds a flat ValueIntArray[1] to attribute type
 * ValueIntArray[2] for ValueIntArray[3].
 */
namespace BELVOLOR
{
    public class SpecialityTenacity : BaseSkill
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

        void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg)) return;

            // The roll is made per damage event, so several hits give several chances.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[0]);
                if (addData != null)
                {
                    addData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                    // The ratio is set to zero, leaving ValueIntArray[1] as the only modifier set
                    // here.
                    addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    addData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    addData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
