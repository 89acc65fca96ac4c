/*
 * Holds one senior arena fight record line, plus a comparer that orders records by SecondAgo.
 */
using System;
using System.Collections.Generic;
namespace BELVOLOR
{
    public class SeniorArenaFightRecordData
    {
        public PersonalDisplayData pdData;

        public string Name;

        public int SecondAgo;

        public bool IsMeWin;

        public int ScoreDelta;

        public int FightID;

        public int MyWinningScore;
    }
    public class SeniorArenaFightRecordComparer : IComparer<SeniorArenaFightRecordData>
    {
        /// <summary>
        /// Nulls sort before any record. Otherwise the smaller SecondAgo sorts first, so 60 comes
        /// before 3600.
        /// </summary>
        public int Compare(SeniorArenaFightRecordData x, SeniorArenaFightRecordData y)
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
            return x.SecondAgo.CompareTo(y.SecondAgo);
        }
    }
}
