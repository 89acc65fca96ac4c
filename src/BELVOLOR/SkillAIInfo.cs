/*
 * Wraps one SkillAIData row as an ISkillAIData. The constructor copies the impact type, the base
 * and least-cast weights, and the three weight arrays, which stay shared with the row. Private
 * setters stop other code from reassigning them.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 支持者技能AI数据信息
    /// </summary>
    public class SkillAIInfo : ISkillAIData
    {
        public int SkillImpactType { get; private set; } 
        public int BaseWeight { get; private set; } 
        public int LeastCastWeight { get; private set; }
        public int[] AllyAHSWeight { get; private set; }
        public int[] EnemyAHSWeight { get; private set; }
        public int[] EnemyAASWeight { get; private set; }

        public SkillAIInfo(SkillAIData aiData)
        {
            SkillImpactType = aiData.SkillImpactType;
            BaseWeight = aiData.BaseWeight;
            LeastCastWeight = aiData.LeastCastWeight;
            AllyAHSWeight = aiData.AllyAHSWeight;
            EnemyAHSWeight = aiData.EnemyAHSWeight;
            EnemyAASWeight = aiData.EnemyAASWeight;
        }
    }
}
