// Stand-in for the ReYun Tracking SDK: every call does nothing.
public class Tracking
{
    private static readonly Tracking s_instance = new Tracking();

    public static Tracking Instance
    {
        get { return s_instance; }
    }

    public void init(string appKey, string channelId)
    {
    }

    public void register(string account)
    {
    }

    public void login(string account)
    {
    }

    public void setryzf(string transactionId, string paymentType, string currencyType, float currencyAmount)
    {
    }

    public void setEvent(string eventName)
    {
    }
}
