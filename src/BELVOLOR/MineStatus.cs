namespace BELVOLOR
{
    /// <summary>
    /// Values are compared as numbers, so changing them breaks any stored or received status.
    /// </summary>
    public enum MineStatus
    {
        Working = 0,//工作中
        Free = 1,//空闲
        Unlock = 2,//解锁状态
        NotWorking = Free,
    }
}
