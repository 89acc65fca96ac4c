using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 作弊原因
    /// </summary>
    public enum ECheatReason
    {
        /// <summary>
        /// 没有作弊
        /// </summary>
        None,

        /// <summary>
        /// 篡改英雄数据
        /// </summary>
        TamperActorSign,

        /// <summary>
        /// 篡改技能
        /// </summary>
        TamperSkillData,

        /// <summary>
        /// DPS过高
        /// </summary>
        DPSHigh,
    }
}
