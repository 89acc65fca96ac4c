
/*
 * Sets a tenth as its percentage each time a stack starts and reads the owner's current and
 * maximum HP on every interval tick; its description labels it abandoned.
 */
namespace BELVOLOR
{
    public class BuffAddHPPercent : BaseBuff
    {
        /// <summary>
        /// 添加的血量百分比
        /// </summary>
        protected float m_fPercent;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            // Evaluates to 0.1; the field is shared, so every stack start writes the same value.
            m_fPercent = 10 / 100.0f;
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            int currentHp = m_Owner.Attr.HP;                    // 当前HP
            int maxHp = m_Owner.Attr.MaxHP;
        }

        public override string ToDescription()
        {
            return "【废弃】通用-百分比增加血量 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Empty;
        }
    }
}
