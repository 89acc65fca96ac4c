/*
 * Changes extra attack speed by the stack's nAttrModifyValue when a stack starts and passes the
 * same value negated when it stops, so the two calls mirror each other.
 */
using MMLib;

namespace BELVOLOR
{
	public class BuffVoidFear : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			// Example: a value of 30 is passed as 30 at start and as -30 here.
			m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, -buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
		}

		public override string ToDescription()
		{
			return "特殊-虚空恐惧 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			return "额外攻击速度: " + stackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
		}
	}
}
