/// <summary>
/// Priority of an asynchronous load, highest first. Loads here finish in request order, so the
/// priority is only carried along.
/// </summary>
public enum ELoadRequestPrior
{
    HIGH,
    High = HIGH,
    Middle,
    medium = Middle,
    STANDARD = Middle,
}

public enum ELoadResPrior
{
    EPrior_Lv0,
}
