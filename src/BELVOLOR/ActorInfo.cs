namespace BELVOLOR {
    /// <summary>
    /// The per-hero bundle a game mode hands to the fight engine.
    /// </summary>
    public interface IActorInfo {
        IFightAttrInfo AttriInfo { get; }
        IBaseActorConfig BaseConfig { get; }
        ISkillInfo[] SkillList { get; }
        ISkillInfo NormalAtk { get; }
        IActorOptionData OptionData { get; }
    }

    /// <summary>
    /// Player-side extras for one hero, such as owner, position, speciality, halo and starting HP.
    /// </summary>
    public interface IActorOptionData {
        string UserId { get; }
        string UserName { get; }
        /// <summary>
        /// 站位
        /// <summary>
        int PositionId { get; }

        /// <summary>
        /// 主动技放置的站位
        /// <summary>
        int SkillPosId { get; }
        
        /// <summary>
        /// 国家
        /// <summary>
        HeroCountryType CountryType { get; }

        /// <summary>
        /// 用户英雄ID
        /// <summary>
        int UserHeroId { get; }

        /// <summary>
        /// 等级
        /// <summary>
        int Level { get; }
        
        /// <summary>
        /// 特性信息
        /// </summary>
        ISpecialityInfo[] SpecList { get; }

        /// <summary>
        /// 光环接收者
        /// </summary>
        IHaloData[] HaloDatas { get; }

        /// <summary>
        /// 装备套装技能
        /// </summary>
        ISkillInfo SuitSkill { get; }

        /// <summary>
        /// 上次打包的标记
        /// </summary>
        ICheckSign CheckSignData { get; }

        /// <summary>
        /// 起始血量百分比
        /// </summary>
        int StartHpPercent { get; }
    }

    /// <summary>
    /// Holds the sign from the last packing, so it can be compared with a freshly generated one.
    /// </summary>
    public interface ICheckSign {
        /// <summary>
        /// 上次的标记
        /// </summary>
        int LastSign { get; }

        /// <summary>
        /// 生成标记
        /// </summary>
        int GenerateSign();
    }

    /// <summary>
    /// Receives halo data; CountryType is presumably used to select which halos apply.
    /// </summary>
    public interface IHaloActor {
        /// <summary>
        /// 国家
        /// </summary>
        HeroCountryType CountryType { get; }

        /// <summary>
        /// 设置光环
        /// </summary>
        void SetHalo(HaloInfo[] halo);
    }

    /// <summary>
    /// Each halo carries up to two attribute bonuses.
    /// </summary>
    public interface IHaloData {
        AttriType BonusType1 { get; }
        float BonusValue1 { get; }
        AttriType BonusType2 { get; }
        float BonusValue2 { get; }
    }
}
