/*
 * Comparers for sorting heroes by different screen-specific rules. Each chains keys and moves to
 * the next key only on a tie. The sorters that check for null place null first; those with a
 * reverse flag negate the final result, so reversing also moves nulls to the end. The comparers
 * without null checks expect non-null heroes with non-null UserData and HeroTemplate.
 */
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
	/// <summary>
	/// Orders by UserHeroId ascending.
	/// </summary>
	public class HeroComparerByUserId : IComparer<HeroInfo>
	{
		public int Compare(HeroInfo a, HeroInfo b)
		{
			return a.UserData.UserHeroId.CompareTo(b.UserData.UserHeroId);
		}
	}

	/// <summary>
	/// Orders by template HeroId, so two copies of the same hero compare equal.
	/// </summary>
	public class HeroComparerByID : IComparer<HeroInfo>
	{
		public int Compare(HeroInfo a, HeroInfo b)
		{
			return a.HeroTemplate.HeroId.CompareTo(b.HeroTemplate.HeroId);
		}
	}

	/// <summary>
	/// 排序规则：上锁的英雄排序末尾，然后按UserHeroId升序
	/// </summary>
	public class HeroStarUpMaterialOrder : IComparer<HeroInfo>
	{
		/// <summary>
		/// Locked heroes go after unlocked ones whatever their ids; heroes with the same lock state
		/// fall through to UserHeroId.
		/// </summary>
		public int Compare(HeroInfo x, HeroInfo y)
		{
			if (x.UserData.IsLocked && !y.UserData.IsLocked)
			{
				return 1;
			}
			if (!x.UserData.IsLocked && y.UserData.IsLocked)
			{
				return -1;
			}
			return x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
		}
	}

	/// <summary>
	/// Generic form so a List of a concrete ITeamPosHero type can be sorted directly. The last key
	/// is CountryType, so heroes equal on all three keys compare as 0, and List.Sort, being
	/// unstable, may reorder them.
	/// </summary>
	public class TeamPosHeroOrderSorter<T> : IComparer<T> where T : ITeamPosHero
	{
		private bool _reverse;

		public TeamPosHeroOrderSorter(bool reverse = false)
		{
			_reverse = reverse;
		}

		public int Compare(T x, T y)
		{
			// With reverse false a null sorts before any hero; with reverse true, after.
			if (x == null && y == null)
			{
				return SetReverse(0);
			}
			if (x == null)
			{
				return SetReverse(-1);
			}
			if (y == null)
			{
				return SetReverse(1);
			}

			// Example: Level 10 vs 10 ties, then Star 3 vs 5 gives -1, so x comes first; with
			// reverse the result is 1.
			int level = x.Level.CompareTo(y.Level);
			if (level == 0)
			{
				level = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
			}
			if (level == 0)
			{
				level = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
			}
			return SetReverse(level);
		}

		/// <summary>
		/// Negating a CompareTo result flips ascending to descending for every key at once.
		/// </summary>
		private int SetReverse(int result)
		{
			if (!_reverse)
			{
				return result;
			}

			return -result;
		}
	}

	/// <summary>
	/// Same logic as the generic sorter, for lists typed as ITeamPosHero; changes to one should be
	/// matched in the other.
	/// </summary>
	public class TeamPosHeroOrderSorter : IComparer<ITeamPosHero>
    {
        private bool _reverse;

        public TeamPosHeroOrderSorter(bool reverse = false)
        {
            _reverse = reverse;
        }

        public int Compare(ITeamPosHero x, ITeamPosHero y)
        {
            if (x == null && y == null)
            {
                return SetReverse(0);
            }
            if (x == null)
            {
                return SetReverse(-1);
            }
            if (y == null)
            {
                return SetReverse(1);
            }

            int level = x.Level.CompareTo(y.Level);
            if (level == 0)
            {
                level = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
            }
            if (level == 0)
            {
                level = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
            }
            return SetReverse(level);
        }

        private int SetReverse(int result)
        {
            if (!_reverse)
            {
                return result;
            }

            return -result;
        }
    }

    public class HeroCommonOrderSorter : IComparer<HeroInfo>
	{
		private bool _reverse;

		public HeroCommonOrderSorter(bool reverse = false)
		{
			_reverse = reverse;
		}

		public int Compare(HeroInfo x, HeroInfo y)
		{
			if (x == null && y == null)
			{
				return SetReverse(0);
			}
			if (x == null)
			{
				return SetReverse(-1);
			}
			if (y == null)
			{
				return SetReverse(1);
			}

			// Same keys as the team sorter plus a final UserHeroId key, so only entries with equal
			// ids tie.
			int level = x.UserData.Level.CompareTo(y.UserData.Level);
			if (level == 0)
			{
				level = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
			}
			if (level == 0)
			{
				level = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
			}
			if (level == 0)
			{
				level = x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
			}
			return SetReverse(level);
		}

		private int SetReverse(int result)
		{
			if (!_reverse)
			{
				return result;
			}

			return -result;
		}
	}

	/// <summary>
	/// 祈唤女神专属排序规则：等级 > 阶级 > 用户英雄id > 星级 > 职业
	/// </summary>
	public class HeroGoddessOrderSorter : IComparer<HeroInfo>
	{
		private bool _reverse;

		public HeroGoddessOrderSorter(bool reverse = false)
		{
			_reverse = reverse;
		}

		public int Compare(HeroInfo x, HeroInfo y)
		{
			if (x == null && y == null)
			{
				return SetReverse(0);
			}
			if (x == null)
			{
				return SetReverse(-1);
			}
			if (y == null)
			{
				return SetReverse(1);
			}

			// Because UserHeroId is the third key, Star and CountryType are reached only for
			// entries with equal UserHeroId.
			int level = x.UserData.Level.CompareTo(y.UserData.Level);
			if (level == 0)
			{
				level = x.UserData.Rank.CompareTo(y.UserData.Rank);
			}
			if (level == 0)
			{
				level = x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
			}
			if (level == 0)
			{
				level = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
			}
			if (level == 0)
			{
				level = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
			}
			return SetReverse(level);
		}

		private int SetReverse(int result)
		{
			if (!_reverse)
			{
				return result;
			}

			return -result;
		}
	}

	/// <summary>
	/// 排序规则：上阵 > 星级 > 等级 > 职业 > 用户英雄id
	/// </summary>
	public class HeroResolveValueComparer : IComparer<HeroInfo>
    {
        /// <summary>
        /// Shared instances let callers sort without allocating a comparer each time; one is
        /// ascending and one is reversed.
        /// </summary>
        public static HeroResolveValueComparer SharedComparer = new HeroResolveValueComparer(false);
        public static HeroResolveValueComparer SharedReverseComparer = new HeroResolveValueComparer(true);

        private bool _reverse;

		public HeroResolveValueComparer(bool reverse = false)
		{
			_reverse = reverse;
		}

		public int Compare(HeroInfo x, HeroInfo y)
        {
            if (x == null && y == null)
            {
                return SetReverse(0);
            }
            if (x == null)
            {
                return SetReverse(-1);
            }
            if (y == null)
            {
                return SetReverse(1);
            }

            // The attack-team check is the primary key; only heroes with an equal result fall
            // through to Star.
            int level = x.CheckIsInTeam(TeamPosType.ATTACK).CompareTo(y.CheckIsInTeam(TeamPosType.ATTACK));
            if (level == 0)
            {
                level = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
            }
			if (level == 0)
            {
				level = x.UserData.Level.CompareTo(y.UserData.Level);
			}
			if (level == 0)
			{
				level = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
			}
			if (level == 0)
			{
				level = x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
			}
			return SetReverse(level);
		}

		private int SetReverse(int result)
		{
			if (!_reverse)
			{
				return result;
			}

			return -result;
		}
    }

	/// <summary>
	/// 排序规则：上锁的英雄排末尾，然后按星级、职业、英雄id、英雄等级、用户英雄id升序
	/// </summary>
	public class HeroAltarResolvePriorityComparer : IComparer<HeroInfo>
	{
		public int Compare(HeroInfo x, HeroInfo y)
		{
			// Reads IsLocked from HeroInfo itself. Example: an unlocked 3-star hero sorts before a
			// locked 1-star hero.
			if (x.IsLocked && !y.IsLocked)
			{
				return 1;
			}
			if (!x.IsLocked && y.IsLocked)
			{
				return -1;
			}
			int result = x.HeroTemplate.Star.CompareTo(y.HeroTemplate.Star);
			if (result == 0)
			{
				result = x.HeroTemplate.CountryType.CompareTo(y.HeroTemplate.CountryType);
			}
			if (result == 0)
			{
				result = x.HeroTemplate.HeroId.CompareTo(y.HeroTemplate.HeroId);
			}
			if (result == 0)
			{
				result = x.UserData.Level.CompareTo(y.UserData.Level);
			}
			if (result == 0)
			{
				result = x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
			}
			return result;
		}
	}

	/// <summary>
	/// 熔炉任务章节选将排序规则：星级降序，然后按英雄id、用户英雄id升序
	/// </summary>
	public class HeroKingTaskComparer : IComparer<HeroInfo>
	{
		public int Compare(HeroInfo x, HeroInfo y)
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
			// Operands are swapped so star sorts descending: a 5-star hero comes before a 4-star
			// one. The later keys stay ascending.
			int result = y.HeroTemplate.Star.CompareTo(x.HeroTemplate.Star);
			if (result == 0)
			{
				result = x.HeroTemplate.HeroId.CompareTo(y.HeroTemplate.HeroId);
			}
			if (result == 0)
			{
				result = x.UserData.UserHeroId.CompareTo(y.UserData.UserHeroId);
			}
			return result;
		}
	}

	public class HeroSortByTeam : IComparer<HeroInfo>
	{
		public int Compare(HeroInfo x, HeroInfo y)
		{
			// Ascending attack-team position id.
			return x.GetTeamPosId(TeamPosType.ATTACK).CompareTo(y.GetTeamPosId(TeamPosType.ATTACK));
		}
	}

	public class HeroSortBySkillPos<T> : IComparer<T> where T : ITeamPosHero
	{
		/// <summary>
		/// Skill position value that sends a hero to the end of the order.
		/// </summary>
		public const int DISABLE_VALUE = -1;

		/// <summary>
		/// Public field that must be set before sorting; otherwise it keeps the enum's default
		/// value.
		/// </summary>
		public TeamPosType Type;

		public int Compare(T x, T y)
		{
			// Example: a = 2, b = -1 returns -1, so x comes first; a = -1, b = 0 returns 1. Two
			// disabled heroes compare equal.
			int a = x.GetSkillPosId(Type);
			int b = y.GetSkillPosId(Type);
			if (a == DISABLE_VALUE)
			{
				if (b == DISABLE_VALUE)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
			if (b == DISABLE_VALUE)
			{
				return -1;
			}
			return a.CompareTo(b);
		}
	}

	/// <summary>
	/// Same rules as the generic version, for lists typed as ITeamPosHero.
	/// </summary>
	public class HeroSortBySkillPos : IComparer<ITeamPosHero>
	{
		public const int DISABLE_VALUE = -1;

		public TeamPosType Type;

		public int Compare(ITeamPosHero x, ITeamPosHero y)
		{
			int a = x.GetSkillPosId(Type);
			int b = y.GetSkillPosId(Type);
			if (a == DISABLE_VALUE)
			{
				if (b == DISABLE_VALUE)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
			if (b == DISABLE_VALUE)
			{
				return -1;
			}
			return a.CompareTo(b);
		}
	}
}
