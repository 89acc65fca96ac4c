/*
 * Forces the owner to stand while casting, then gives each target two buffs that share the
 * lifetime ValueIntArray[3]: a flat attribute change and a heal modify ratio.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillScream : BaseSkill
    {
		protected override bool ForceStandWhenSpellInternal()
		{
			return true;
		}

		public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
			HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, Config.EffectArray[0]);
        }

		public override void OnSpellStart()
        {
            base.OnSpellStart();

			foreach (var target in Targets)
			{
				var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, target, this, Config.BuffArray[0]);
				if (buff != null)
				{
					buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
					// Flat value ValueIntArray[0] on attribute type ValueIntArray[1], with the
					// ratio set to zero.
					buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
					buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
					buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
				}

				buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, target, this, Config.BuffArray[1]);
				if (buff != null)
				{
					// ValueIntArray[2] is a percent, so 30 gives a heal modify ratio of 0.3.
					buff.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[2] * 0.01f);
					buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
				}
			}
		}
    }
}
