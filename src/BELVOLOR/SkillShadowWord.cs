/*
 * Active skill that plays a sound and puts two buffs on the Target, both with lifetime
 * ValueIntArray[2]. The first gets the skill's hurt percent, hurt type and effect ID. The second
 * gets a flat ValueIntArray[0] change to the attribute type given by ValueIntArray[1].
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillShadowWord : BaseSkill
	{
		public override void OnSpellStart()
		{
			base.OnSpellStart();
			
			AudioManager.Instance.Play(Config.SoundArray[0]);

			int lifeTime = Config.ValueIntArray[2];

			//法术持续伤害
			BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);

			// Each buff is set up only if it was added; a failed first add does not stop the
			// second one.
			if (buffStackData != null)
			{
				buffStackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
				buffStackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
				buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);//特效
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
			}

			buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[1]);
			if (buffStackData != null)
			{
				buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
				buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
				buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
			}
		}
	}
}
