/*
 * Applies a ratio read from the buff's stack data to the owner's AttriType.物理攻击 and AttriType.魔法攻击
 * when the buff starts, and applies the negated ratio when it stops. Start and stop must read the
 * same fAttrModifyRatio value, or the two changes will not cancel out.
 */
using TrueSync;

namespace BELVOLOR
{
	public class BuffDivineEnlightment : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			float modifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
			m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, modifyRatio);
			m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, modifyRatio);
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			float modifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
			m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, -modifyRatio);
			m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, -modifyRatio);
		}
	}
}
