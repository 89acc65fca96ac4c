/*
 * On every key frame, makes the number of stacks of a self buff match the number of actors in the
 * configured area. CheakNearEnemy adds the missing stacks, or stops them all and rebuilds the
 * count when there are too many, so each actor found grants one stack.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillTaikooPower : BaseSkill
    {
        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            CheakNearEnemy();
        }

        private void CheakNearEnemy()
        {
            var objs = HUSingleton<ActorManager>.Instance.FindActorsByArea(Owner, Config.AreaData);
            var count = Owner.Buff.GetBuffStackDataCount(Config.BuffArray[0], Owner);
            var addCount = 0;
            // 3 stacks and 5 actors add 2. 5 stacks and 3 actors stop all stacks and add 3. Equal
            // counts change nothing.
            if (count < objs.Count)
            {
                addCount = objs.Count - count;
            }
            else if (count > objs.Count)
            {
                Owner.Buff.ForceStopBuffStackData(Config.BuffArray[0], Owner);
                addCount = objs.Count;
            }

            if (addCount > 0)
            {
                for (var i = 0; i < addCount; i++)
                {
                    var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[0]);
                    if (buff != null)
                    {
                        buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                        buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                        buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                        // Stacks ignore lifetime, and the count drops here through
                        // ForceStopBuffStackData when fewer actors are found.
                        buff.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    }
                }
            }
        }
    }
}
