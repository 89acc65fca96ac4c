/*
 * Combined skill precondition for the skill named by ActiveSkillID. The skill must exist, must be
 * startable or already the current skill, and the Skill ability must be enabled. For
 * CheckTargetArea skills, a unit target must also lie inside the area built from the owner's
 * position, radius, facing and the skill's area data.
 */
namespace BELVOLOR
{
    public class PreconditionSkill : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(data.ActiveSkillID);
            if (skill == null)
                return false;
            // A skill that reports an error still passes this step while it is the owner's current
            // skill.
            if (skill.IsSkillCanStart() != ESkillErrorCode.Success && data.Owner.Skill.CurrentSkill != skill)
                return false;
            if (data.Owner.Attr.IsEnableAbility(EAbilityFlag.Skill))
            {
                if ((skill.Config.SkillBehavior & (int)ESkillBehavior.IgnoreCondition) != 0) //忽略释放条件
                    return false;

                if ((skill.Config.SkillBehavior & (int)ESkillBehavior.CheckTargetArea) != 0)
                {
                    Actor target = data.TargetList.GetUnitTarget();
                    if (target == null)
                        return false;
                    GeometryArea area = GeometryArea.CreateGeometryArea(data.Owner.Position, (TrueSync.FP)data.Owner.Attr.Radius, data.Owner.ForwardAngle, skill.Config.AreaData);
                    if (area == null)
                        return false;

                    return MMLib.HUSingleton<ActorManager>.Instance.IsActorInArea(target, area);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
