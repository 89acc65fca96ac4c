using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// 伤害伤害类型
    /// <summary>
    public enum EHurtType
    {
        /// <summary>
        /// 物理
        /// <summary>
        PhysicalDamage = 0,

        /// <summary>
        /// 魔法
        /// <summary>
        MagicDamage = 1,

        /// <summary>
        /// 物理吸血
        /// <summary>
        AddHPPhy = 2,

        /// <summary>
        /// 魔法吸血
        /// <summary>
        AddHPMagic = 3,

        /// <summary>
        /// 常数伤害
        /// <summary>
        AddHPConst = 4,
        PhysicsDamage = PhysicalDamage,
    }
}
