/*
 * Defines the skill data contracts. SkillCastStateEnum is a [Flags] set of distinct powers of two,
 * so a skill can hold several states at once; for example, CASTING | FORBIDDEN = 6, which can be
 * tested with & or HasFlag. None is 0, and HasFlag(None) is true for every value. ISkillInfo
 * exposes a skill's configuration through getters only, and its AIData property leads to the
 * ISkillAIData weights for that skill.
 */
using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 技能状态机枚举
    /// </summary>
    [Flags]
    public enum SkillCastStateEnum
    {
        //不可释放状态
        None = 0,
        //可释放状态(目前来看，Common代表就绪状态)
        COMMON = 1,
        //施法前摇状态
        CASTING = 2,
        //禁忌（禁止释放技能状态）
        FORBIDDEN = 4,
        //不可用状态
        UNAVAILABLE = 8,
        //后摇状态（实际施法中状态）
        TRUE_CAST = 16,
        //尸体发射技能状态
        DEAD = 32,
    }

    /// <summary>
    /// 技能信息数据结构类
    /// </summary>
    public partial interface ISkillInfo
    {
        int SkillId { get; }
        string RefName { get; }
        int CD { get; }
        EHurtType HurtType { get; }
        int SkillHurtPercent { get; }
        EAnimType AnimType { get; }
        int SkillBehavior { get; }
        string Script { get; }
        int ShowDecal { get; }
        /// <summary>
        /// 持续时间
        /// </summary>
        int Duration { get; }
        /// <summary>
        /// 前摇施法时间
        /// </summary>
        int CPTime { get; }
        /// <summary>
        /// 持续施法时间
        /// </summary>
        int ChannelTime { get; }
        /// <summary>
        /// 特效前摇时长
        /// </summary>
        int FxCPTime { get; }
        int FaceAngle { get; }
        /// <summary>
        /// 技能优先级
        /// </summary>
        int Priority { get; }
        /// <summary>
        /// EffectArray, ProjectileArray, BuffArray and SoundArray hold int ids, and no length is
        /// fixed by this interface.
        /// </summary>
        int[] EffectArray { get; }
        int HitEffectID { get; }
        /// <summary>
        /// 技能 —> 子弹
        /// </summary>
        int[] ProjectileArray { get; }
        int[] BuffArray { get; }
        int[] SoundArray { get; }
        int[] ValueIntArray { get; }
        float[] ValueFloatArray { get; }
        GeometryAreaInfoTemplate AreaData { get; }
        int SkillCost { get; }
        ISkillAIData AIData { get; }
        int[] ExtraParams { get; }
        int CloseupTime { get; }
    }


    /// <summary>
    /// 打击数据类
    /// </summary>
    public interface ISkillAIData
    {
        /// <summary>
        /// 技能范围表里的skillInfo - AI 数据
        /// </summary>
        int SkillImpactType { get; }

        int BaseWeight { get; }

        int LeastCastWeight { get; }

        int[] AllyAHSWeight { get; }

        int[] EnemyAHSWeight { get; }

        int[] EnemyAASWeight { get; }
    }
}
