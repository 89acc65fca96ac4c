/*
 * Holds one skill group's skill ids keyed by rank, filled one rank row at a time, and finds which
 * later rank holds an upgraded form of a skill.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能组信息Info
    /// </summary>
    public class SkillGroupInfo
    {
        public int GroupId;
        /// <summary>
        /// 等级对应的技能列表
        /// </summary>
        public Dictionary<int, int[]> Skills = new Dictionary<int, int[]>();

        public SkillGroupInfo(int groupId)
        {
            GroupId = groupId;
        }
        /// <summary>
        /// 添加一级等级下的技能列表
        /// </summary>
        /// <param name="sgData"></param>
        public void AddRankSkillData(SkillGroupData sgData)
        {
            // Dictionary.Add throws if the same group has two rows with the same rank.
            Skills.Add(sgData.Rank, sgData.Skills);
        }

        public int[] GetSkillArray(int rank)
        {
            // Throws KeyNotFoundException when the rank has no row.
            return Skills[rank];
        }
        /// <summary>
        /// 获得下一技能列表等级
        /// </summary>
        /// <returns></returns>
        public int GetNextSkillUpLevel(int curRank, int skillId)
        {
            // Scans ranks above curRank in the dictionary's enumeration order and returns the
            // first one that lists skillId + 10. For example, for skill 1001 at rank 2 it returns
            // the first higher rank that holds 1011, or -1 if no rank does.
            foreach (var item in Skills)
            {
                var nextLevel = item.Key;
                if (nextLevel <= curRank)
                    continue;

                var skillsList = item.Value;
                foreach (var id in skillsList)
                {
                    if (id == (skillId + 10))//代表升级
                    {
                        return nextLevel;
                    }
                }
            }
            return -1;
        }
    }
}
