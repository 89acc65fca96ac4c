using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// A type and value pair used to display one equipment attribute; it has the same shape as
    /// CommonDisplayAttri.
    /// </summary>
    public class EquipDisplayAttri
    {
        /// <summary>
        /// 属性类型
        /// </summary>
        public AttriType Type;

        /// <summary>
        /// 属性值
        /// </summary>
        public int Value;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="value">属性值</param>
        public EquipDisplayAttri(AttriType type, int value)
        {
            Type = type;
            Value = value;
        }
    }

    /// <summary>
    /// 装备固定属性
    /// </summary>
    public class CommonDisplayAttri
    {
        /// <summary>
        /// 属性类型
        /// </summary>
        public AttriType Type;

        /// <summary>
        /// 属性值
        /// </summary>
        public int Value;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="value">属性值</param>
        public CommonDisplayAttri(AttriType type, int value)
        {
            Type = type;
            Value = value;
        }
    }
}
