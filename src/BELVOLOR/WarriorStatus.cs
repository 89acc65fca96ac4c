namespace BELVOLOR
{
    /// <summary>
    /// Values start at 1, not 0, so a default of 0 matches no status.
    /// </summary>
    public enum WarriorStatus
    {
        UnJoined = 1,           // 未参加
        SelectHero = 2,         // 阵容
        SelectSuit = 3,         // 套装
        Matching = 4,           // 匹配中
        Ready = 5,              // 预备
        InBattle = 6,           // 战斗中
        GetReward = 7,          // 可领奖
    }
}
