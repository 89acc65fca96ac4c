namespace FensaVel.AISystem.FSM
{
    /// <summary>
    /// What a transition passes to its conditions and actions.
    /// </summary>
    public interface IContext
    {
    }
}
