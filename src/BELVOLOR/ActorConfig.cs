using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 动画类型
    /// </summary>
    public enum EAnimType
    {
        /// <summary>
        /// Values are explicit and mirror the animation config; Max (18) sits before None (19), so
        /// None lies outside any array sized by Max.
        /// </summary>
        Idle = 0,
        Run = 1,
        Cast_1 = 2,
        Cast_2 = 3,
        Attack_1 = 4,
        Attack_2 = 5,
        Critical = 6,
        Dead = 7,
        Show = 8,
        ShowAction_1 = 9,
        ShowAction_2 = 10,
        Fly = 11,
        Kicked = 12,
        Stuned = 13,
        Cast_3 = 14,
        Cast_4 = 15,
        Walk = 16,
        Reborn = 17,
        /// <summary>
        /// Max is the count of real animations, usable as an array length.
        /// </summary>
        Max = 18,
        None = 19,
        Invalid = None,
    }

    /// <summary>
    /// Defaults apply when a config row leaves a field out: speed 20, not looping.
    /// </summary>
    public partial class AnimInfoTemplate
    {
        /// <summary>
        /// 动画操作类型
        /// <summary>
        public EAnimType Type;
        
        /// <summary>
        /// 动画速度
        /// <summary>
        public float AnimSpeed = 20;

        /// <summary>
        /// DQAnimAttachment文件名
        /// <summary>
        public string AttachmentPath;

        /// <summary>
        /// 循环播放
        /// <summary>
        public bool IsLoop = false;
    }


    /// <summary>
    /// Static per-unit config: model paths, movement, timing and animations.
    /// </summary>
    public interface IBaseActorConfig {
        EActorType ActorType { get; }
        int AttackID { get; }
        /// <summary>
        /// 表现模型
        /// </summary>
        string ShowModelPath { get; }
        /// <summary>
        /// 战斗模型
        /// </summary>
        string ModelPath { get; }
        /// <summary>
        /// Collision or selection radius in world units.
        /// </summary>
        float Radius { get; }

        /// <summary>
        /// 单位移动速度
        /// </summary>
        float Speed { get; }

        /// <summary>
        /// 转弯速度
        /// <summary>      
        float TurnSpeed { get; }

        /// <summary>
        /// AI追踪范围
        /// <summary>
        float AIRange { get; }

        /// <summary>
        /// 飞行高度
        /// <summary>
        float FlyHeight { get;}

        /// <summary>
        /// 消亡时间
        /// <summary>
        int DeathTime { get; }
        
        
        /// <summary>
        /// 消融特效时间
        /// <summary>
        int AblationTime { get; }

        /// <summary>
        /// 重生时间
        /// <summary>
        int RebornTime { get; }

        /// <summary>
        /// 动画配置表
        /// <summary>
        AnimInfoTemplate[] AnimInfoArray { get; }

        /// <summary>
        /// 不被怪物追踪
        /// <summary>
        int BlockCount { get; }

        /// <summary>
        /// 语音资源路径，以逗号分隔多个资源
        /// </summary>
        string VoicePath { get; }
    }
}
