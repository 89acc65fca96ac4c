/*
 * Two enums give an actor's current action state and health level, each numbered from zero.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 攻击光灵自身状态
    /// </summary>
    public enum ActorActionStatus
    {
        ATTACK,
        CASTING,
        MOVING,
    }

    public enum ActorHealthStatus
    {
        HEALTHY,
        WOUNDED,
        BADLY_WOUNDED,
    }
}
