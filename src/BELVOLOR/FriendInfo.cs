/*
 * Plain data records for friends: a base record with ID, name, level and last-login minutes; a
 * friend entry that wraps one base record with three flags; and a detail-page record. Nested
 * comparers sort lists by LastLoginMinutes ascending, with nulls first.
 */
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class FriendBaseInfo
    {
        public PersonalDisplayData pdData;

        public long FriendID;
        public string Name;
        public int Level;
        public int LastLoginMinutes;
        /// <summary>
        /// Two nulls compare equal and a null sorts before any entry; equal LastLoginMinutes also
        /// compare equal, so an unstable sort can leave those entries in any order.
        /// </summary>
        public class timeComparer : IComparer<FriendBaseInfo>
        {
            public int Compare(FriendBaseInfo x, FriendBaseInfo y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }

                if (x == null)
                {
                    return -1;
                }

                if (y == null)
                {
                    return 1;
                }
                //第一个条件
                int result = (x.LastLoginMinutes).CompareTo(y.LastLoginMinutes);
                return result;
            }
        }
    }

    public class FriendInfo
    {
        public FriendBaseInfo BaseInfo;
        public bool HasMeSendToHim;
        public bool HasHimSendToMe;
        public bool HasRecieved;
        public class timeComparer : IComparer<FriendInfo>
        {
            public int Compare(FriendInfo x, FriendInfo y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }

                if (x == null)
                {
                    return -1;
                }

                if (y == null)
                {
                    return 1;
                }
                // BaseInfo must be non-null on both sides, or this throws a
                // NullReferenceException.
                int result = (x.BaseInfo.LastLoginMinutes).CompareTo(y.BaseInfo.LastLoginMinutes);
                // The FriendID tie-break gives a total order, e.g. two friends at 30 minutes with
                // IDs 7 and 12 always sort 7 first.
                if (result == 0)
                    result = (x.BaseInfo.FriendID).CompareTo(y.BaseInfo.FriendID);
                return result;
            }
        }
    }

    public class FriendDetailPageInfo
    {
        public PersonalDisplayData userPD;
        public string FriendUserID;
        public string Name;
        public int Level;
        public string GuildName;
        public long TotalPower;
        /// <summary>
        /// Both arrays start as five zeros, so unfilled hero slots read as 0.
        /// </summary>
        public int[] HeroIDArray = new int[5];
        public int[] HeroLevelArray = new int[5];
    }
}
