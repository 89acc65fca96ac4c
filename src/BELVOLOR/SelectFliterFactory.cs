/*
 * Maps each ESelectPriority to a comparer object that orders or trims a list of candidate actors.
 * Initialize fills the table once. The Sort overloads look up the comparer, then either update the
 * caller's list through ref, return a separate list, or return only the first entry.
 * ListSortComparer sorts with Compare and cuts to a maximum, RandomComparer removes random
 * entries, NormalComparer keeps the first entries, and SelfComparer leaves the list as it is.
 */
using System;
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SelectFliterFactory : HUSingleton<SelectFliterFactory>
    {
        /// <summary>
        /// Makes Initialize run once, because Dictionary.Add throws on a key that is already
        /// present.
        /// </summary>
        protected bool m_bInitialize = false;
        /// <summary>
        /// Keyed by the priority's integer value. Each comparer is a shared instance, so its buffer
        /// is reused across calls.
        /// </summary>
        protected Dictionary<int, BaseComparer> m_ComparerDict = new Dictionary<int, BaseComparer>();

        public void Initialize()
        {
            // 加载筛选方式
            if (m_bInitialize)
            {
                return;
            }

            // Most comparer types are registered in pairs that differ only in the reverse flag,
            // one for the Low variant and one for the High variant.
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Random, new RandomComparer(false));                         // 随机
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_HpLow, new HPLowComparer(false));                           // HP最低（绝对值）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_HpHigh, new HPLowComparer(true));                           // HP最大（绝对值）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Distance, new DistanceLowComparer(false));                  // 距离最近
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_DistanceFar, new DistanceLowComparer(true));                // 距离最远
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_AromrLow, new ArmourLowComparer(false));                    // 物防最低（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_AtromrHigh, new ArmourLowComparer(true));                   // 物防最高（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_MagicalResistLow, new MagicResistLowComparer(false));       // 魔防最低（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_MagicResistHigh, new MagicResistLowComparer(true));         // 魔防最高（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_AttackLow, new AttackLowComparer(false));                   // 攻击力最低（物理跟魔法取最大的）（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_AttackHigh, new AttackLowComparer(true));                   // 攻击力最高（物理跟魔法取最大的）（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_MagicAttackLow, new MagicAttackComparer(false));            // 魔法攻击力最低（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_MagicAttackHigh, new MagicAttackComparer(true));            // 魔法攻击力最高（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_NoramlAttackLow, new PhyAttackComparer(false));            // 物理攻击力最低（包含所有属性）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_NoramlAttackHigh, new PhyAttackComparer(true));            // 物理攻击力最高（包含所有属性）
            // NearTarget uses a separate instance of the same comparer type and flag as Distance.
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_NearTarget, new DistanceLowComparer(false));               // 距离目标最近
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Self, new SelfComparer(false));                            // 自己
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Noraml, new NormalComparer(false));                        // 目标原始顺序
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_HPPercentLow, new HPPercentComparer(false));               // 当前HP百分比最低
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_HPPercentHigh, new HPPercentComparer(true));               // 当前HP百分比最高
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Angle, new AngleComparer(false));                          // 角度最高,

            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_AromrLow, new SysArmourLowComparer(false));            // Sys 物防最低（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_AromrHigh, new SysArmourLowComparer(true));            // Sys 物防最高（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_MagicalResistLow, new SysMagicResistLowComparer(false));// Sys 魔防最低（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_MagicResistHigh, new SysMagicResistLowComparer(true));  // Sys 魔防最高（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_NoramlAttackLow, new SysPhyAttackLowComparer(false));  // Sys 物理攻击力最低（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_NoramlAttackHigh, new SysPhyAttackLowComparer(true));  // Sys 物理攻击力最高（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_MagicAttackLow, new SysMagicAttackLowComparer(false));  // Sys 魔法攻击力最低（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_MagicAttackHigh, new SysMagicAttackLowComparer(true));  // Sys 魔法攻击力最高（无额外计算）
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_AttackLow, new SysAttackLowComparer(false));            // Sys 攻击力最低（无额外计算）, 物理跟魔法取最大的
            m_ComparerDict.Add((int)ESelectPriority.eSelectPriority_Sys_AttackHigh, new SysAttackLowComparer(true));            // Sys 攻击力最高（无额外计算）, 物理跟魔法取最大的
            m_bInitialize = true;
        }

        /// <summary>
        /// The comparer may replace the caller's list reference. An unknown priority or a null list
        /// leaves the list untouched, and maxNum defaults to 0.
        /// </summary>
        public void Sort(Actor source, ref List<Actor> findActorList, ESelectPriority priority, int maxNum = 0)
        {
            if (findActorList == null)
            {
                return;
            }
            BaseComparer compare = null;
            if (m_ComparerDict.TryGetValue((int)priority, out compare))
            {
                compare.Sort(source, ref findActorList, maxNum);
            }
        }

        /// <summary>
        /// Returns null for a null list or an unknown priority. For list-sorting comparers, the
        /// returned list is the comparer's own buffer, which the next call through that comparer
        /// refills.
        /// </summary>
        public List<Actor> Sort(Actor source, List<Actor> findActorList, ESelectPriority priority, int maxNum)
        {
            if (findActorList == null)
            {
                return null;
            }
            BaseComparer compare = null;
            if (m_ComparerDict.TryGetValue((int)priority, out compare))
            {
                return compare.Sort(source, findActorList, maxNum);
            }
            return null;
        }

        // 返回第一个unit.可以除去ulist = ulist.getrange(0,1)的消耗；
        public Actor Sort(Actor source, List<Actor> findActorList, ESelectPriority priority)
        {
            // Asks for at most one result; returns null when none is found.
            List<Actor> list = this.Sort(source, findActorList, priority, 1);
            if ((list != null) && (list.Count > 0))
            {
                return list[0];
            }
            return null;
        }
    }

    /// <summary>
    /// By default the Sort methods return null or do nothing and every pair compares as equal;
    /// subclasses override what they use.
    /// </summary>
    public class BaseComparer : IComparer<Actor>
    {
        /// <summary>
        /// When true, CompareInternal negates its result, which turns ascending order into
        /// descending.
        /// </summary>
        protected bool m_bReverse;
        /// <summary>
        /// Result buffer for the copying Sort. ListSortComparer refills this same buffer, while the
        /// Normal, Self and Random comparers assign a fresh copy on each call.
        /// </summary>
        protected List<Actor> m_NewActorList = new List<Actor>(15);

        public BaseComparer(bool bReverse)
        {
            this.m_bReverse = bReverse;
        }

        public virtual List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            return null;
        }

        public virtual void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
        }

        public virtual int Compare(Actor x, Actor y)
        {
            return 0;
        }
    }

    public class NormalComparer : BaseComparer
    {
        public NormalComparer(bool bReverse) : base(bReverse)
        {
        }
        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
            // With fewer entries than targetMaxNum the list is kept; otherwise it is replaced by a
            // new list of the first targetMaxNum entries. A targetMaxNum of 0 therefore yields an
            // empty list.
            if (targetList.Count < targetMaxNum)
            {
                return;
            }
            targetList = targetList.GetRange(0, targetMaxNum);
        }

        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            m_NewActorList = new List<Actor>(targetList);
            Sort(source, ref m_NewActorList, targetMaxNum);
            return m_NewActorList;
        }
    }

    public class SelfComparer : BaseComparer
    {
        public SelfComparer(bool bReverse) : base(bReverse)
        {
        }
        /// <summary>
        /// Returns an unmodified copy and ignores targetMaxNum; the in-place overload below changes
        /// nothing.
        /// </summary>
        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            m_NewActorList = new List<Actor>(targetList);
            return m_NewActorList;
        }

        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
        }
    }

    public class RandomComparer : BaseComparer
    {
        public RandomComparer(bool bReverse) : base(bReverse)
        {
        }

        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
            // Removes random entries until targetMaxNum remain, so the survivors keep their
            // relative order. For example, 5 actors with max 2 lose three; max 0 empties the list.
            while (targetList.Count > targetMaxNum)
            {
                int nIndex = RandomMaker.FrameRandomer.FastRand(0, targetList.Count);
                targetList.RemoveAt(nIndex);
            }
        }

        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            m_NewActorList = new List<Actor>(targetList);
            Sort(source, ref m_NewActorList, targetMaxNum);
            return m_NewActorList;
        }
    }

    public class ListSortComparer : BaseComparer
    {
        public ListSortComparer(bool bReverse) : base(bReverse)
        {
        }

        /// <summary>
        /// Runs once per Sort before List.Sort, so values prepared here are in place for every
        /// Compare call.
        /// </summary>
        protected virtual void PrepareData(List<Actor> targetList)
        {
        }

        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
            if (targetList == null)
            {
                return;
            }
            PrepareData(targetList);

            // Passes this object as the IComparer, so the subclass's Compare defines the order.
            targetList.Sort(this);
            // A max of zero or below keeps every entry. Otherwise the tail is removed from the
            // end; for example, 6 actors with max 2 lose indices 5 down to 2.
            if (targetMaxNum <= 0)
            {
                return;
            }
            for (int i = targetList.Count - 1; i >= targetMaxNum; i--)
            {
                targetList.RemoveAt(i);
            }
        }

        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            if (targetList == null)
            {
                return null;
            }

            // Fills the reused buffer from targetList, then sorts the buffer rather than
            // targetList.
            m_NewActorList.ClearAndClone(targetList);
            Sort(source, ref m_NewActorList, targetMaxNum);
            return m_NewActorList;
        }

        /// <summary>
        /// Three-way compare that returns 1, -1 or 0 and negates it when reversed; for example, 3
        /// against 5 gives -1, or 1 when m_bReverse is set.
        /// </summary>
        protected int CompareInternal(int lhs, int rhs)
        {
            int nRst = 0;
            if (lhs > rhs)
            {
                nRst = 1;
            }
            else if (lhs < rhs)
            {
                nRst = -1;
            }
            else
            {
                nRst = 0;
            }
            if (!this.m_bReverse)
            {
                return nRst;
            }
            return -nRst;
        }

        /// <summary>
        /// Same three-way compare for FP values.
        /// </summary>
        protected int CompareInternal(FP lhs, FP rhs)
        {
            int nRst = 0;
            if (lhs > rhs)
            {
                nRst = 1;
            }
            else if (lhs < rhs)
            {
                nRst = -1;
            }
            else
            {
                nRst = 0;
            }
            if (!this.m_bReverse)
            {
                return nRst;
            }
            return -nRst;
        }
    }

    public class AttrFPComparer : ListSortComparer
    {
        public AttrFPComparer(bool bReverse) : base(bReverse)
        {
        }

        /// <summary>
        /// Orders by each actor's Attr.CacheAttrFPValue as it is already stored; nothing here
        /// computes that value.
        /// </summary>
        public override int Compare(Actor x, Actor y)
        {
            return CompareInternal(x.Attr.CacheAttrFPValue, y.Attr.CacheAttrFPValue);
        }
    }

    public class AttrValueComparer : ListSortComparer
    {
        public AttrValueComparer(bool bReverse) : base(bReverse)
        {
        }

        /// <summary>
        /// Same ordering, using the integer Attr.CacheAttrValue.
        /// </summary>
        public override int Compare(Actor x, Actor y)
        {
            return CompareInternal(x.Attr.CacheAttrValue, y.Attr.CacheAttrValue);
        }
    }
}
