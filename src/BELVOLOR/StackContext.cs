namespace BELVOLOR
{
    /// <summary>
    /// Each member is an index into an int parameter array sized by Max, so appending before Max
    /// keeps existing indices stable.
    /// </summary>
    public enum EStackIntParam{
        /// <summary>
        /// 生命次数-1 永久=-1
        /// </summary>
        nLifeTime = 0,

        /// <summary>
        /// 属性类型
        /// </summary>
        nAttrTypeValue,
        /// <summary>
        /// 属性调控值
        /// </summary>
        nAttrModifyValue,
        /// <summary>
        /// 伤害类型 需要处理伤害时解释成什么类型
        /// </summary>
        nHurtTypeValue,
        /// <summary>
        /// 附带伤害 伤害比例
        /// </summary>
        nHurtPercent,

        /// <summary>
        /// 额外攻速
        /// </summary>
        nExtraAttackSpeed,

        /// <summary>
        /// 忽略因为免疫因素的生命衰减
        /// </summary>
        nIgnoreLifeTime,

        /// <summary>
        /// 多少次修改阶段忽略生命衰减
        /// </summary>
        nIgnoreModifyLifeTime,

        /// <summary>
        /// 伤害值
        /// </summary>
        nDamageValue,

        /// <summary>
        /// 无效行为组
        /// </summary>
        nImmuneDamageBehaviour,

        /// <summary>
        /// 行为组 记录来源
        /// </summary>
        nDamageBehaviour,

        /// <summary>
        /// extra value
        /// </summary>
        nExtraValue1,

        /// <summary>
        /// extra value
        /// </summary>
        nExtraValue2,

        /// <summary>
        /// extra value
        /// </summary>
        nExtraValue3,

        /// <summary>
        /// extra value
        /// </summary>
        nExtraValue4,

        /// <summary>
        /// extra value
        /// </summary>
        nExtraValue5,

        /// <summary>
        /// 最大数量
        /// </summary>
        Max,
    }

    /// <summary>
    /// Float parameters are indexed the same way; Max is the array length, currently six.
    /// </summary>
    public enum EStackFloatParam
    {
        /// <summary>
        /// 最终伤害调控比例
        /// </summary>
        fDamageModifyRatio,

        /// <summary>
        /// 对属性的调控比例
        /// </summary>
        fAttrModifyRatio,

        /// <summary>
        /// 对护甲的调控比例
        /// </summary>
        fArmourRatio,

        /// <summary>
        /// 对魔抗的调控比例
        /// </summary>
        fMagicResistRatio,

        /// <summary>
        /// extra value
        /// </summary>
        fExtraValue1,

        /// <summary>
        /// 对治疗量的调控比例
        /// </summary>
        fHealModifyRatio,

        /// <summary>
        /// 最大数量
        /// </summary>
        Max
    }
}
