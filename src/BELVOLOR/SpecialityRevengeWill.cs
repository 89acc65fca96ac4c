/*
 * Listens to every actor death in the ActorManager. When another non-invoked actor of the owner's
 * camp dies while the owner is still alive, the owner gets a buff scaling an attribute by
 * ValueIntArray[0] percent for ValueIntArray[1].
 */
namespace BELVOLOR
{
    public class SpecialityRevengeWill : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathEvent += ActorDeathHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= ActorDeathHandler;
        }

        protected void ActorDeathHandler(Actor actor)
        {
            // The owner's own death, deaths while the owner is logically dead, invoked units and
            // other camps are all filtered out before any buff is added.
            if (actor == m_Owner) return;
            if (m_Owner.IsLogicDeath()) return;
            if (actor.UnitTargetType == EUnitTargetType.Invoked) return;
            if (actor.CampType != m_Owner.CampType) return;

            BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[0]);
            if (addData != null)
            {
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0]*0.01f);
                addData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
