/*
 * Hero enums for country, detail tip tab, fragment source, level-up mode, profession, rebirth step
 * and star-up scope.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 国家
    /// </summary>
    public enum HeroCountryType
    {
        /// <summary>
        /// None is -1 and All (NONE: no filter, no country) is 0, so real countries are 1..6.
        /// </summary>
        None = -1,
        All = 0,
        红莲帝国 = 1,
        极北联盟 = 2,
        七海联邦 = 3,
        狼心部落 = 4,
        影之民 = 5,
        女神教 = 6,
        /// <summary>
        /// NONE and ALL both alias All (0), so they equal each other but not None (-1).
        /// </summary>
        NONE = All, ALL = All,
    }

    public enum HeroDetailTipEnum
    {
        AttriDetail = 0,
        EquipDetail = 1,
        RaisingStarDetail = 2,
        HeroMajorTip = 3,
        HeroCountryTip = 4,
        HeroAttackTypeTip = 5,
        SkillTip = 6,
    }

    public enum HeroFragType
    {
        /// <summary>
        /// None is 0, and Pool and Specify follow as 1 and 2.
        /// </summary>
        None = 0,
        Pool = 1,
        Specify = 2,
    }

    public enum HeroLevelUpType
    {
        Normal = 0,
        LevelUpMore = 1,
    }

    /// <summary>
    /// 职业
    /// </summary>
    public enum HeroMajorType
    {
        /// <summary>
        /// Values 1 to 6 match EActorType's Knight to Assassin one for one, with Archer where
        /// EActorType has Shooter.
        /// </summary>
        All = 0,
        Knight = 1,
        Mage = 2,
        Priest = 3,
        Warrior = 4,
        Archer = 5,
        Assassin = 6,
    }

    public enum HeroRebirthOperation
    {
        /// <summary>
        /// Rebirth steps start at 1, so 0 is unnamed.
        /// </summary>
        Preview = 1,
        Rebirth = 2,
    }

    public enum HeroStarUpType
    {
        SPE_HERO = 1,
        SPE_COUNTRY_HERO = 2,
        ALL_HERO = 3,
    }
}
