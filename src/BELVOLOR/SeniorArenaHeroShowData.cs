/*
 * Holds display data for one arena opponent: its PersonalDisplayData plus the values shown and
 * sorted on. It also defines a comparer that orders these records by Score only, with an option to
 * reverse the order.
 */
using System;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    //为了做排序，自定义了一个竞技场英雄数据（里面把pd数据包含）
    public class SeniorArenaHeroShowData
    {
            public PersonalDisplayData pdData;
            public int ShowHeroID;
            public int FightPower;
            public int Score;
            public int Level;
            public string Name;
            public int ArenaListID;
    }

    //为了调整界面，自定义排序器
    public class SeniorArenaEnemySorter : IComparer<SeniorArenaHeroShowData>
    {
        /// <summary>
        /// When true, every comparison result is negated, so higher scores come first.
        /// </summary>
        bool _reverse;

        public SeniorArenaEnemySorter(bool reverse = false)
        {
            _reverse = reverse;
        }

        /// <summary>
        /// Nulls sort before non-null items, or after them when reversed. Equal scores return 0.
        /// For example, with scores 100 and 200 and reverse on, CompareTo gives -1, which becomes
        /// 1, so 200 sorts first.
        /// </summary>
        public int Compare(SeniorArenaHeroShowData x, SeniorArenaHeroShowData y)
        {
            if (x == null && y == null)
                return 0;

            if (x == null)
                return SetReverse(-1);
            if (y == null)
                return SetReverse(1);

            int result0 = x.Score.CompareTo(y.Score);
            return SetReverse(result0);
        }

        int SetReverse(int result)
        {
            if (_reverse)
            {
                return -result;
            }
            else
                return result;
        }

    }
}
