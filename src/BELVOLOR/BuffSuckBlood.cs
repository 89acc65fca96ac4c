/*
 * Heals the attacker after it deals damage. For every running stack it multiplies the stack's
 * damage ratio by the damage dealt and sums the rounded amounts. It then applies the total as a
 * constant heal to the caster and shows the buff's effect on it.
 */
using MMLib;

namespace BELVOLOR
{
	public class BuffSuckBlood : BaseBuff
	{
		protected override EBuffFxTriggerType BuffFxTriggerType()
		{
			return EBuffFxTriggerType.Mannul;
		}

		public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
		{
			int bcount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
			int totalExtraValue = 0;
			// Example: 200 damage with running stacks of ratio 0.1 and 0.05 gives 20 + 10 = 30 HP
			// healed; stopped stacks add nothing.
			for (int i = 0; i < bcount; i++)
			{
				BuffStackData buffStackData = m_BuffStackDataList[i];
				if (!buffStackData.bStop)
				{
					float fDamageModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
					int nModifyValue = MathUtility.RoundToInt(nHurtValue * fDamageModifyRatio);
					totalExtraValue += nModifyValue;
				}
			}

			// A total of zero or less, such as zero damage or no running stack, triggers neither
			// heal nor effect.
			if (totalExtraValue > 0)
			{
				HUSingleton<DamageManager>.Instance.DoHurt(caster, caster, totalExtraValue, EHurtType.AddHPConst, EHurtBy.Buff);
				HUSingleton<EffectManager>.Instance.StartEffect(caster, caster, Config.EffectID);
			}

			//使用一般伤害即可中和掉该益处
			return 0;
		}

		public override string ToDescription()
		{
			return "通用-攻击吸血 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			// Shows the ratio as a percent; for example, 0.1 prints as 10.
			return string.Format("攻击时吸收{0}%伤害的血量", stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100f);
		}
	}
}
