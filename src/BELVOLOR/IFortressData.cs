namespace BELVOLOR
{
    /// <summary>
    /// 战斗配置
    /// </summary>
    public interface IStageFightData
    {
        /// <summary>
        /// Each getter returns an array of actors, one per side or role, and the pet is supplied
        /// separately.
        /// </summary>
        IActorInfo[] GetMyHeroes();//取得我的数据
        IActorInfo[] GetMonsters();//怪物类型
        IActorInfo[] GetBoss();//获取Boss类型
        IActorInfo GetSummonInfoById(int actorId);
        IPetInfo GetMyPet();//获取宠物
        int GetStageBossDebuffMultiple();
    }

    public interface ITowerChallengeData
    {
        IActorInfo[] GetMyHeroes();//获取我方英雄
        IActorInfo[] GetBosses();//获取BOSS
        IPetInfo GetMyPet();
    }

    /// <summary>
    /// 同步战斗配置
    /// </summary>
    public interface ISyncBattleData
    {
        /// <summary>
        /// Both sides are described the same way; IsMyTeamTeamA tells which side is the local
        /// player.
        /// </summary>
        IActorInfo[] GetTeamAHeroes();//获取A队数据
        IActorInfo[] GetTeamBHeroes();//获取B队数据
        /// <summary>
        /// Both clients must use the same seed for a synchronised fight to play out the same way.
        /// </summary>
        int GetRandomSeed();//获取对战的随机种子
        IPetInfo GetTeamAPet();//获取宠物信息配置
        IPetInfo GetTeamBPet();//获取宠物信息配置
        bool IsMyTeamTeamA();
    }
}
