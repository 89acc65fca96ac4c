/*
 * Silences the buff owner: each started stack disables skills and each stopped stack re-enables
 * them, while movement and normal attacks stay available.
 */
namespace BELVOLOR
{
	public class BuffSilence : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			m_Owner.Attr.DisableAbility(EAbilityFlag.Skill);
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			m_Owner.Attr.EnableAbility(EAbilityFlag.Skill);
		}

		public override string ToDescription()
		{
			return "通用-沉默 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			return string.Format("激活 [沉默] 状态: 不可技能");
		}
	}
}
