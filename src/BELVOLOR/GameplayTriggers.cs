/*
 * Marker trigger types with no members; transitions are told apart by the trigger type alone.
 */
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    #region Triggers

    public class TriggerContinueGameFlow : ITrigger
    {
    }

    public class TriggerEnterFightArea : ITrigger
    {
    }

    public class TriggerEnterFighting : ITrigger
    {
    }

    public class TriggerAced : ITrigger
    {

    }

    #endregion
}
