/*
 * Precondition that decides whether the skill named by ActiveSkillID may be released. A missing
 * skill fails, IgnoreCondition passes at once, and skills without CheckTargetArea pass. Flagged
 * skills need a unit target, and every actor in the target list must lie inside the skill's area.
 */
namespace BELVOLOR
{
    internal class IsSkillCanStart : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(data.ActiveSkillID);
            if (null == skill)
                return false;

            // Skills flagged to ignore release conditions always pass this check.
            if ((skill.Config.SkillBehavior & (int)ESkillBehavior.IgnoreCondition) != 0) //忽略释放条件
                return true;

            if ((skill.Config.SkillBehavior & (int)ESkillBehavior.CheckTargetArea) != 0)
            {
                if (data.TargetList.GetUnitTarget() == null)
                    return false;

                if (skill.IgnoreCheckAreaWhenSpell()) //忽略满足范围条件判断
                    return true;

                // Starts true, so a target list that enumerates no actors passes; the first actor
                // outside the area stops the loop with false.
                bool isTargetsInArea = true;
                foreach (Actor unit in data.TargetList)
                {
                    // The area is rebuilt on each pass from the same owner values, so it is
                    // identical for every target.
                    GeometryArea area = GeometryArea.CreateGeometryArea(data.Owner.Position, (TrueSync.FP)data.Owner.Attr.Radius, data.Owner.ForwardAngle, skill.Config.AreaData);
                    if (area == null)
                        return false;

                    isTargetsInArea &= MMLib.HUSingleton<ActorManager>.Instance.IsActorInArea(unit, area);
                    if (!isTargetsInArea)
                        break;
                }
                return isTargetsInArea;
            }
            else
            {
                return true;
            }
        }
    }
}
