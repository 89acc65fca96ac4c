namespace FensaVel.AISystem.FSM
{
    /// <summary>
    /// Actions represent things that can be performed (controlling
    /// animations, playing sounds, etc.) as a result of states
    /// changing. 
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// Receives the same context the conditions validated.
        /// </summary>
        void Perform(IContext context);
    }
}
