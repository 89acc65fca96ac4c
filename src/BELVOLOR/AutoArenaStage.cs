/*
 * Lists the three auto-arena stages, numbered 1 to 3 rather than from zero.
 */
namespace BELVOLOR
{
    public enum AutoArenaStage
    {
        报名中 = 1,
        战斗中 = 2,
        休赛中 = 3
    }
}
