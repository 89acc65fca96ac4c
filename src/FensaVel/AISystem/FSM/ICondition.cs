namespace FensaVel.AISystem.FSM
{
    /// <summary>
    /// Conditions are invoked during Transitions. Only if all conditions
    /// are fulfilled, a state change will occur as a result of the
    /// transition's target state being reached.
    /// </summary>
    public interface ICondition
    {
        /// <summary>
        /// Must not change state; a transition fires only when every condition returns true.
        /// </summary>
        bool Validate(IContext context);
    }
}
