namespace BELVOLOR
{
    /// <summary>
    /// 酒馆英雄状态
    /// </summary>
    public enum TavernHeroStateEnum
    {
        //等待
        Wait = 1,
        //训练
        Training = 2,
        //结束
        Finish = 3,
    }

    /// <summary>
    /// Gives access to arena replay data.
    /// </summary>
    public interface IReplayCenter
    {
        IReplayData GetArenaReplayData();
    }
}
