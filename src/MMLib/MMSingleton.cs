namespace MMLib
{
    /// <summary>
    /// Another name for HUSingleton: MMSingleton&lt;T&gt;.Instance and HUSingleton&lt;T&gt;.Instance are the same
    /// object.
    /// </summary>
    public class MMSingleton<T> : HUSingleton<T> where T : new()
    {
    }
}
