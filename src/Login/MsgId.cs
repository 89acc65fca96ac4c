namespace Login
{
    /// <summary>
    /// 消息 ID
    /// </summary>
    public enum MsgId
    {
        /// <summary>
        /// Ranges are half-open: cs-&gt;ls ids lie in [10000,20000), ls-&gt;cs ids in
        /// [110000,120000).
        /// </summary>
        EMsgAll = 0,
        // [10000,20000) 用于 cs -> ls 的消息
        EMsgToLsfromCsBegin = 10000,
        EMsgToLsfromCsIosdistrictList = 10001,            // 请求ls给serverlist
        EMsgToLsfromCsAndloginDistrict = 10002,           // 登录区服
        EMsgToLsfromCsTest1DistrictList = 10003,

        EMsgToLsfromCsTest20DistrictList = 10020,         // 请求 ls 给 server 列表

        EMsgToLsfromCsAnddistrictList    = 10102,          
        EMsgToLsfromCsAndswitchDistrict = 10202,           // 切换区服

        EMsgToLsfromCsEnd = 20000,

        // [110000,120000) 用于 ls -> cs 的消息
        EMsgToCsfromLsBegin = 110001,            
        /// <summary>
        /// Each ls-&gt;cs reply is its request id plus 100000, e.g. 10002 -&gt; 110002.
        /// </summary>
        EMsgToCsfromLsAndloginDistrict = 110002,
        EMsgToCsfromLsAnddistrictList = 110102,
        EMsgToCsfromLsAndswitchDistrict = 110202,
        EMsgToCsfromLsEnd = 120000,

        // [20000,30000) 用于 ls -> gs 的消息
        EMsgToLsfromGsBegin = 20001,
        /// <summary>
        /// The End members are exclusive bounds, not message ids themselves.
        /// </summary>
        EMsgToLsfromGsEnd = 30000,
        // [120000,130000) 用于  gs -> ls 的消息
        EMsgToGsfromLsBegin = 120001,
        EMsgToGsfromLsEnd = 130000,
    }
}
