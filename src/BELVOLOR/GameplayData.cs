namespace BELVOLOR
{
    /// <summary>
    /// Data for a two-sided fight, including the random seed that the deterministic simulation
    /// shares.
    /// </summary>
    public interface IPVPData
    {
        /// <summary>
        /// 获取己方的英雄信息
        /// </summary>
        IActorInfo[] GetMyHeroes();

        /// <summary>
        /// 获取对方的英雄信息
        /// </summary>
        IActorInfo[] GetOpponentHeroes();

        /// <summary>
        /// 获取随机种子
        /// </summary>
        int GetRandomSeed();

        /// <summary>
        /// 获取自己的宠物信息
        /// </summary>
        IPetInfo GetMyPet();

        /// <summary>
        /// 获取对方的宠物信息
        /// </summary>
        IPetInfo GetEnemyPet();
    }

    /// <summary>
    /// Heroes, opponents and pet for the simpler fight modes.
    /// </summary>
    public interface ICommonFightData
    {
        /// <summary>
        /// 获取己方的英雄信息
        /// </summary>
        IActorInfo[] GetMyHeroes();

        /// <summary>
        /// 获取对手信息
        /// </summary>
        IActorInfo[] GetOpponents();

        /// <summary>
        /// 获取自己的宠物信息
        /// </summary>
        IPetInfo GetMyPet();
    }

    /// <summary>
    /// Separate data for monster hunting and for boss hunting.
    /// </summary>
    public interface IAdvFightData
    {
        /// <summary>
        /// 小怪战斗数据
        /// </summary>
        ICommonFightData AdvMonsterFightData { get; }

        /// <summary>
        /// Boss战斗数据
        /// </summary>
        ICommonFightData AdvBossFightData { get; }
    }

    /// <summary>
    /// 副本数据
    /// </summary>
    public interface IInstanceData
    {
        /// <summary>
        /// 获取己方的英雄信息
        /// </summary>
        IActorInfo[] GetMyHeroes();

        /// <summary>
        /// 获取BOSS信息
        /// </summary>
        IActorInfo[] GetBosses();

        /// <summary>
        /// 获取自己的宠物信息
        /// </summary>
        IPetInfo GetMyPet();
    }

    /// <summary>
    /// 公会Boss数据
    /// </summary>
    public interface IGuildBossFightData
    {
        /// <summary>
        /// 获取己方的英雄信息
        /// </summary>
        IActorInfo[] GetMyHeroes();

        /// <summary>
        /// 获取对方的英雄信息
        /// </summary>
        IActorInfo[] GetGuildBoss();

        /// <summary>
        /// 获取自己的宠物信息
        /// </summary>
        IPetInfo GetMyPet();
    }

    /// <summary>
    /// Fortress modes add monster and boss lists and team-wide skills.
    /// </summary>
    public interface IFortressFightData
    {
        /// <summary>
        /// 获取己方的英雄信息
        /// </summary>
        IActorInfo[] GetMyHeroes();

        /// <summary>
        /// 宠物信息
        /// <summary>
        IPetInfo GetMyPet();

        /// <summary>
        /// 获取对方的怪物信息
        /// </summary>
        IActorInfo[] GetMonsters();

        /// <summary>
        /// 获取BOSS信息
        /// </summary>
        IActorInfo[] GetBoss();

        /// <summary>
        /// 获取通用技能
        /// </summary>
        ISkillInfo[] GetMyTeamSkills();
    }
}
