namespace BELVOLOR
{
    /// <summary>
    /// Marks the managers that serve actors (effects, drag, messages).
    /// </summary>
    public interface IActorComponent
    {
    }
}
