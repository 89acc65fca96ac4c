/*
 * Team enums for AI phases, member categories as flags, origin position type, member transform
 * kind and decision state.
 */
using UnityEngine;

namespace BELVOLOR
{
    public enum ETeamAIType
    {
        /// <summary>
        /// Pending is 0, the value of an unset field.
        /// </summary>
        Pending,

        ExitNav,
        Nav,
        FightAssembly,
        FightNav,
        Fight,
    }

    public enum ETeamMemberCategory
    {
        None = 0,
        /// <summary>
        /// All is -1, which has every bit set, so (category &amp; All) is nonzero for any nonzero
        /// category, for example Pet &amp; All is 2.
        /// </summary>
        All = -1,
        /// <summary>
        /// Member, Pet and Commander are bits 1, 2 and 4. For example, Member | Pet is 3.
        /// </summary>
        Member = 1 << 0,
        Pet = 1 << 1,
        Commander = 1 << 2,
    }

    /// <summary>
    /// 战斗类型
    /// </summary>
    public enum EOriginPosType
    {
        /// <summary>
        /// 集合前
        /// <summary>
        Assembly,

        /// <summary>
        /// 战斗前
        /// <summary>
        Fight,
        /// <summary>
        /// This alias equals Assembly (0).
        /// </summary>
        AssemblyPos = Assembly,
    }

    /// <summary>
    /// 转换类型
    /// <summary>
    public enum ETeamMemberTransformType
    {
        Battlefield,
        Position,
    }

    /// <summary>
    /// 决策状态
    /// </summary>
    public enum EDecisionState
    {
        /// <summary>
        /// Decision values 0 to 3 are given explicitly, so reordering the members does not change
        /// them.
        /// </summary>
        Keep = 0,
        Nav = 1,
        FightAssembly = 2,
        Fight = 3,
    }
}
