namespace BELVOLOR
{
    public static class DHSDKHelper
    {
        /// <summary>
        /// An order as the DH SDK takes it; every field is text.
        /// </summary>
        public class DHSDKPayInfo
        {
            public string Uid;
            public string RoleId;
            public string ProId;
            public string ProNum;
            public string Price;
            public string Currency;
            public string AreaId;
            public string Uname;
            public string ProName;
            public string Memo;
        }
    }
}
