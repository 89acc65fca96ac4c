/*
 * Task reward states 0 to 3; default(TaskStatus) is unFinished.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 任务奖励状态
    /// </summary>
    public enum TaskStatus
    {
        unFinished = 0,
        completed = 1,
        collected = 2,
        notCanCollect = 3,
    }
}
