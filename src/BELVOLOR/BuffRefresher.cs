namespace BELVOLOR
{
    /// <summary>
    /// buff（刷新CD类）通用效果buff
    /// 刷新技能CD
    /// valueIntArray[0] 特效ID
    /// valueIntArray[1] 刷新系数 小于1
    /// </summary>
    public class BuffRefresher : BaseBuff
    {
        /// <summary>
        /// The base interval hook is not called here.
        /// </summary>
        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            var count = m_Owner.Skill.SkillCount;
            for (var i = 0; i < count; i++)
            {
                var skill = m_Owner.Skill.GetSkillByIndex(i);
                if (skill != null)
                {
                    // Every skill's remaining CD drops by the configured share (value 1, in
                    // percent) of its full CD on each tick; the result is held at 0 or above.
                    skill.SkillCDRemain -= skill.Config.CD * Config.ValueIntArray[1] / 100;
                    if (skill.SkillCDRemain < 0)
                    {
                        skill.SkillCDRemain = 0;
                    }
                }
            }
        }

        public override string ToDescription()
        {
            return "通用-刷新CD 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("刷新所有技能CD");
        }
    }
}
