/*
 * Combined attack precondition. It passes only when all of these hold: the cooldown has elapsed or
 * an attack is already running, a normal-attack skill exists, any CheckTargetArea requirement
 * holds for the unit target, and the Attack ability is enabled.
 */
namespace BELVOLOR
{
    public class PreconditionAttack : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            // bAttacking keeps this check passing in the middle of an attack. Example: nFrameTime
            // 150, nLastAttackTime 100 and attack time 50 give 50 >= 50, so the cooldown branch is
            // open.
            if (data.nFrameTime - data.nLastAttackTime >= data.Owner.Attr.GetAttackTime() || data.bAttacking)
            {
                BaseSkill skill = data.Owner.Skill.GetNormalAttack();
                if (null != skill)
                {
                    if ((skill.Config.SkillBehavior & (int)ESkillBehavior.CheckTargetArea) != 0)
                    {
                        Actor target = data.TargetList.GetUnitTarget();
                        if (target == null)
                            return false;
                        GeometryArea area = GeometryArea.CreateGeometryArea(data.Owner.Position, (TrueSync.FP)data.Owner.Attr.Radius, data.Owner.ForwardAngle, skill.Config.AreaData);
                        if (area == null)
                            return false;

                        if (!MMLib.HUSingleton<ActorManager>.Instance.IsActorInArea(target, area))
                            return false;
                    }
                    return data.Owner.Attr.IsEnableAbility(EAbilityFlag.Attack);
                }
            }
            return false;
        }
    }
}
