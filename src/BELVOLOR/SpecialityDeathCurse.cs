/*
 * When the owner is killed, puts a buff on the killer that lowers an attribute by config value 0
 * percent for config value 1. The handler is subscribed only between OnActivate and OnDeactivate.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 死亡后削弱对手x%的攻击，持续y秒,如果是mb死亡，mb攻击下降
    /// </summary>
    public class SpecialityDeathCurse : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnKilledEvent += KilledHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnKilledEvent -= KilledHandler;
        }

        private void KilledHandler(Actor attacker)
        {
            BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(
                m_Owner, attacker, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The percent is negated, so a config value of 30 gives -0.3.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
