/*
 * Whenever an attack by the owner misses, each actor found in the config area around the owner has
 * a flat attribute buff added. The buff adds config value 0 to type config value 1, with a zero
 * ratio, and lasts config value 2.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 自身攻击未命中将会增加附近目标x点防御,持续y秒
    /// </summary>
    public class SpecialityHitAura : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackMissEvent += AttackMissHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackMissEvent -= AttackMissHandler;
        }

        protected void AttackMissHandler(EHurtBy hurtBy, Actor target, string flag)
        {
            // The area search is made with the owner passed in, not the missed target.
            foreach (Actor specialityActor in HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData))
            {
                BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, specialityActor,
                    this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
