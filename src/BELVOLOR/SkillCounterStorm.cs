/*
 * On cast, puts two configured buffs on the owner, each with the same damage modify ratio and the
 * same lifetime.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillCounterStorm : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[0]);
            if (buff != null)
            {
                // ValueIntArray[0] is a percent, so 30 becomes a ratio of 0.3; the lifetime comes
                // from ValueIntArray[2].
                buff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }

            buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[1]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
