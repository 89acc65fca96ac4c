namespace BELVOLOR
{
    /// <summary>
    /// Entry to the publisher's analytics SDK of the device builds; nothing is reported here.
    /// </summary>
    public static class DataLogMain
    {
        public static void OnCreateRole()
        {
        }
    }
}
