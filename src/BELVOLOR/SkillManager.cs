/*
 * Reads skill, skill group and skill AI rows from local JSON config, builds skill templates and
 * per-group rank tables from them, and answers lookups. LoadLocalData must run before PackingData,
 * which rebuilds both collections from scratch. UnloadData then drops the raw rows while the
 * packed templates and groups stay usable. GetSkillInfoTemplateGroup merges a group's ranks into
 * one display list with one entry per skill family, where the family is taken from the last digit
 * of the id.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能管理器
    /// </summary>
    public class SkillManager : HUSingleton<SkillManager>, IDataManagerInitializer
    {
        /// <summary>
        /// Asset paths, read through ConfigManager.GetLocalConfigData.
        /// </summary>
        private string _skillDataConfigPath = "Assets/Contents/Json/SkillData.txt";
        private string _skillGroupDataConfigPath = "Assets/Contents/Json/SkillGroupData.txt";
        private string _skillAIDataPath = "Assets/Contents/Json/SkillAIData.txt";
        /// <summary>
        /// Packed templates, searched linearly by SkillId.
        /// </summary>
        private List<SkillInfoTemplate> _templateSkillInfoList = new List<SkillInfoTemplate>();
        private List<SkillData> _skillDataList = new List<SkillData>();
        private List<SkillGroupData> _skillGroupDataList = new List<SkillGroupData>();
        private List<SkillAIData> _skillAIDataList = new List<SkillAIData>();

        /// <summary>
        /// Maps a group id to its rank table; built in PackingData.
        /// </summary>
        private Dictionary<int, SkillGroupInfo> _skillGroupInfos = new Dictionary<int, SkillGroupInfo>();

        public void LoadLocalData()
        {
            _skillDataList = MMJsonHelper.LocalJsonToClasses<SkillData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_skillDataConfigPath));
            _skillGroupDataList = MMJsonHelper.LocalJsonToClasses<SkillGroupData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_skillGroupDataConfigPath));
            _skillAIDataList = MMJsonHelper.LocalJsonToClasses<SkillAIData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_skillAIDataPath));
        }

        public void PackingData()
        {
            //主动技能
            _templateSkillInfoList.Clear();
            // One template per row; rows with duplicate SkillIds are all kept.
            for (int i = 0; i < _skillDataList.Count; i++)
            {
                SkillInfoTemplate skillInfo = new SkillInfoTemplate(_skillDataList[i]);
                _templateSkillInfoList.Add(skillInfo);
            }
            //技能组等级表
            _skillGroupInfos.Clear();
            for (int i = 0; i < _skillGroupDataList.Count; i++)
            {
                var data = _skillGroupDataList[i];
                int groupId = data.SkillGroupId;
                // Rows that share a group id are merged into one SkillGroupInfo, one rank per row.
                if (!_skillGroupInfos.ContainsKey(groupId))
                {
                    _skillGroupInfos.Add(groupId, new SkillGroupInfo(groupId));
                }
                _skillGroupInfos[groupId].AddRankSkillData(data);
            }
        }

        public void UnloadData()
        {
            // Only the raw rows are cleared; the templates and group tables remain for lookups.
            _skillDataList.Clear();
            _skillGroupDataList.Clear();
            _skillAIDataList.Clear();
        }

        /// <summary>
        /// 获得技能info
        /// </summary>
        /// <param name="skillId"></param>
        /// <returns></returns>
        public SkillInfoTemplate GetSkillInfoTemplate(int skillId)
        {
            var skillInfo = ListExtension.FindInternal(_templateSkillInfoList, (s) => s.SkillId == skillId);
            return skillInfo;
        }
        /// <summary>
        /// 获得技能组info
        /// </summary>
        public SkillGroupInfo GetSkillGroupInfo(int skillGroupId)
        {
            // Throws KeyNotFoundException for an unknown group id, and GetSkillInfoTemplateGroup
            // inherits that behaviour.
            return _skillGroupInfos[skillGroupId];
        }
        /// <summary>
        /// 获得支持者技能列表信息
        /// </summary>
        /// <param name="skillGroupId"></param>
        /// <returns></returns>
        public List<SkillDisplayInfo> GetSkillInfoTemplateGroup(int skillGroupId)
        {
            var templateList = new List<SkillDisplayInfo>();
            var skillLevelInfo = GetSkillGroupInfo(skillGroupId);
            // Ranks are walked in dictionary enumeration order, and the first id met for a family
            // wins. For example, if rank 1 lists 1001 and rank 3 lists 1011, only 1001 is listed,
            // with UnlockRank 1.
            foreach (var pair in skillLevelInfo.Skills)
            {
                int unlockRank = pair.Key;
                var skills = pair.Value;
                for (int j = 0; j < skills.Length; j++)
                {
                    // Families are compared by id % 10, which also skips a second id of the same
                    // family within a single rank.
                    if (!templateList.Exists((s) => ((s.SkillInfo.SkillId % 10) == (skills[j] % 10))))
                    {
                        var skill = new SkillDisplayInfo()
                        {
                            UnlockRank = unlockRank,
                            SkillInfo = GetSkillInfoTemplate(skills[j])
                        };
                        templateList.Add(skill);
                    }
                }
            }
            return templateList;
        }
    }
}
