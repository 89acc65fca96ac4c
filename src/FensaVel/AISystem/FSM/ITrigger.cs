namespace FensaVel.AISystem.FSM
{
    /// <summary>
    /// Marks a class as a trigger: the class itself is the key of the transitions it fires.
    /// </summary>
    public interface ITrigger
    {
    }
}
