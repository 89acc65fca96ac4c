/*
 * While active, listens to the global ActorManager event for any actor entering a skill phase, and
 * gives a timed flat attribute buff to actors in the owner's camp that are not invoked units.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillSpiritOfWar : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent += OnEnterSkillPhase;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent -= OnEnterSkillPhase;
        }

        // 把被动技能挂到下一般进入夫技能施法阶段的单位身上
        void OnEnterSkillPhase(Actor actor, BaseSkill skill)
        {
            // No buffs are handed out once the owner is logically dead, even though the handler
            // stays subscribed until deactivation.
            if (m_Owner.IsLogicDeath())
                return;

            if (actor == null)
                return;

            // 召唤物就不参与了
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
                return;

            // 不是释放术士同阵营，则不挂buff
            if (m_Owner.CampType != actor.CampType)
                return;

            var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
