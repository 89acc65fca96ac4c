// Stand-in for the TapDB analytics SDK (TapDB and its user enums): every call does nothing.
public enum TGTUserType
{
    TGTTypeRegistered
}

public enum TGTUserSex
{
    TGTSexUnknown
}

public static class TapDB
{
    public static void setUser(string userId, TGTUserType userType, TGTUserSex userSex, int userAge, string userName)
    {
    }

    public static void setLevel(int level)
    {
    }

    public static void setServer(string server)
    {
    }
}
