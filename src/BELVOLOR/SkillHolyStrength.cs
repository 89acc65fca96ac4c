/*
 * Active self-buff skill. The fx phase plays an effect and a sound on the owner. The spell phase
 * adds three buffs to the owner, all with lifetime ValueIntArray[2]. The first gets an
 * nDamageValue of MagicAttack times ValueIntArray[0] percent. The second gets a flat
 * ValueIntArray[1] change to AttriType.攻击速度. The third gets ValueIntArray[3] on the attribute type
 * given by ValueIntArray[4].
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillHolyStrength : BaseSkill
	{
		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();

			EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
			AudioManager.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();

			// 添加法术护盾
			float ratio = Config.ValueIntArray[0] * 0.01f;
			// This value is used below as the flat change to AttriType.攻击速度.
			int extraEnergy = Config.ValueIntArray[1];
			int lifeTime = Config.ValueIntArray[2];

			BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
			if (buffStackData != null)
			{
				// MagicAttack is read when the buff is added. Example: MagicAttack 300 and
				// ValueIntArray[0] of 150 give 300 * 1.5 = 450.
				int magicShieldValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * ratio);
				buffStackData.SetExtraParam(EStackIntParam.nDamageValue, magicShieldValue);
				buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, 0);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
			}

			// 添加攻速
			buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
			if (buffStackData != null)
			{
				buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, extraEnergy);
				buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
				buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, (int)AttriType.攻击速度);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
			}
			
			buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
			if (buffStackData != null)
			{
				buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[3]);
				buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
				buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
			}
		}
	}
}
