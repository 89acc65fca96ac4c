namespace BELVOLOR
{
    /// <summary>
    /// How a tutorial step guides (TutoData.GType). Types 4 and 6 are button guides that wait for
    /// a module to unlock; like every unnamed type they take UIGuiderWindow's button path.
    /// </summary>
    public enum GuiderType
    {
        Normal = 0,
        JustFinger = 1,
        ShowOutButton = 2,
        Special = 3,
        OffsetFinger = 5,
    }
}
