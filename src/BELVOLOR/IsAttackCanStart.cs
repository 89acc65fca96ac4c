/*
 * Precondition that decides whether the owner may start its normal attack. The skill must exist
 * and ActiveNormalAttack must be set. Only for skills flagged CheckTargetArea, a unit target must
 * then exist and lie inside an area built from the owner's position, radius, facing angle and the
 * skill's area data.
 */
namespace BELVOLOR
{
    public class IsAttackCanStart : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 是否满足使用普通攻击的条件
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            BaseSkill skill = data.Owner.Skill.GetNormalAttack();
            if (null == skill)
                return false;
            if (!data.ActiveNormalAttack)
                return false;
            if ((skill.Config.SkillBehavior & (int)ESkillBehavior.CheckTargetArea) != 0)
            {
                if (data.TargetList.GetUnitTarget() == null)
                    return false;

                if (skill.IgnoreCheckAreaWhenSpell()) //忽略满足范围条件判断
                    return true;

                GeometryArea area = GeometryArea.CreateGeometryArea(data.Owner.Position, (TrueSync.FP)data.Owner.Attr.Radius, data.Owner.ForwardAngle, skill.Config.AreaData);
                // An area that cannot be built from the configuration makes the check fail rather
                // than pass.
                if (area == null)
                    return false;

                return MMLib.HUSingleton<ActorManager>.Instance.IsActorInArea(data.TargetList.GetUnitTarget(), area);
            }
            else
            {
                return true;
            }
        }
    }
}
