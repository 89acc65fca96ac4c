/*
 * Two team-wide states: Penging is 0, the default, and FightAssemblyFinish is 1.
 */
namespace BELVOLOR
{
    public enum EGlobalTeamState
    {
        Penging,
        FightAssemblyFinish,
    }
}
