namespace BELVOLOR
{ 
    /// <summary>
    /// 子弹状态
    /// </summary>
    public enum EProjectileState
    {
        /// <summary>
        /// 未开始
        /// </summary>
        Pending = 0,

        /// <summary>
        /// 开始飞行
        /// </summary>
        Start,

        /// <summary>
        /// 跟踪飞行
        /// </summary>
        Tracking,

        /// <summary>
        /// 击中
        /// </summary>
        Hit,

        /// <summary>
        /// 完成
        /// </summary>
        Finish,

        /// <summary>
        /// 等待销毁
        /// </summary>
        WaitDestory,

        /// <summary>
        /// 准备追踪下一个目标
        /// </summary>
        PrepareNextTrack,

        /// <summary>
        /// 跟踪结束
        /// </summary>
        TrackFinish,
    }

    /// <summary>
    /// How a projectile picks where it flies.
    /// </summary>
    public enum EProjectileEntityType
    {
        /// <summary>
        /// 目标
        /// </summary>
        Target,

        /// <summary>
        /// 目标位置
        /// </summary>
        TargetPosition,

        /// <summary>
        /// 起始点或创建位置和目标
        /// </summary>
        BeginAndTarget
    }

    /// <summary>
    /// 子弹行为
    /// </summary>
    public enum EProjectileBehavior
    {
        /// <summary>
        /// 碰撞时结束
        /// </summary>
        FinishOnHit = 1 << 0,

        /// <summary>
        /// 保持CP的朝向
        /// </summary>
        KeepCPRotation = 1 << 1,
        eProjectileBehavior_Destoryed = FinishOnHit, eProjectileBehavior_KeepRotation = KeepCPRotation,
    }

    /// <summary>
    /// 子弹flag
    /// </summary>
    public enum EProjectileFlag
    {
        /// <summary>
        /// 技能暴击
        /// </summary>
        SkillCrit = 1 << 0,

        /// <summary>
        /// 普攻暴击
        /// </summary>
        AttackCrit = 1 << 1,

        /// <summary>
        /// 击中后追加冰冻
        /// </summary>
        BuffIce = 1 << 2,

        /// <summary>
        /// 镇压
        /// </summary>
        Suppress = 1 << 3,
    }

    /// <summary>
    /// Indices into a projectile's int parameter array; Max is the length (8).
    /// </summary>
    public enum EProjectileIntParam
    {
        /// <summary>
        /// 向Y轴偏移角度
        /// </summary>
        nAngleYOffset = 0,

        /// <summary>
        /// 保持CP的朝向
        /// </summary>
        bKeepCPRotation,

        /// <summary>
        /// 伤害值
        /// </summary>
        nDamageValue,

        /// <summary>
        /// 忽略阻挡体
        /// </summary>
        nIgnoreCollision,

        /// <summary>
        /// 额外值1
        /// </summary>
        nExtraValue1,

        /// <summary>
        /// 额外值2
        /// </summary>
        nExtraValue2,

        /// <summary>
        /// 额外值3
        /// </summary>
        nExtraValue3,

        /// <summary>
        /// 额外值4
        /// </summary>
        nExtraValue4,

        /// <summary>
        /// 最大值
        /// </summary>
        Max
    }

    /// <summary>
    /// Indices into the float parameter array; Max is the length (8).
    /// </summary>
    public enum EProjectileFloatParam
    {
        /// <summary>
        /// 额外速度
        /// </summary>
        fAdditionSpeed = 0,

        /// <summary>
        /// 额外伤害范围
        /// </summary>
        fAdditionRadius,

        /// <summary>
        /// 创建位置X偏移
        /// </summary>
        fPositionXOffset,

        /// <summary>
        /// 创建位置Y偏移
        /// </summary>
        fPositionYOffset,

        /// <summary>
        /// 创建位置Z偏移
        /// </summary>
        fPositionZOffset,

        /// <summary>
        /// 额外值1
        /// </summary>
        fExtraValue1,

        /// <summary>
        /// 额外值2
        /// </summary>
        fExtraValue2,

        /// <summary>
        /// 额外值3
        /// </summary>
        fExtraValue3,

        /// <summary>
        /// 最大值
        /// </summary>
        Max
    }

    /// <summary>
    /// Two dynamic int slots; Max gives the array length.
    /// </summary>
    public enum EProjectileDynamicValue
    {
        /// <summary>
        /// 值1
        /// </summary>
        nValueInt1,

        /// <summary>
        /// 值2
        /// </summary>
        nValueInt2,

        /// <summary>
        /// 最大数量
        /// </summary>
        Max
    }
}
