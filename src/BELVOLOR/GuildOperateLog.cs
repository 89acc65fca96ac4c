/*
 * Holds one guild log entry: a member's name and their recorded operation.
 */
using System;

namespace BELVOLOR
{
    public class GuildOperateLog
    {
        public String MemberName;
        public GuildOperateEnum OperateInfo;
    }
}
