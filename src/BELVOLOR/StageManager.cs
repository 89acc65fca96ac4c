/*
 * Reads stage, instance, stage reward and chapter rows from local JSON. It packs the stage,
 * instance and chapter rows into dictionaries keyed by id and answers queries for battle setup,
 * chapter progress, instances and reward previews. LoadLocalData must run before PackingData.
 * UnloadData then clears the stage, instance and chapter rows, while the dictionaries and the
 * reward rows stay, so reward lookups keep working. The instance-type and reward queries return
 * shared lists that the next call clears and refills, so a caller that keeps the result must copy
 * it.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 关卡管理器
    /// </summary>
    public class StageManager : HUSingleton<StageManager>, IDataManagerInitializer
    {
        /// <summary>
        /// Asset paths, read through ConfigManager.GetLocalConfigData.
        /// </summary>
        private string _stageDataPath = "Assets/Contents/Json/StageData.txt";
        private string _instanceDataPath = "Assets/Contents/Json/InstanceData.txt";
        private string _stageDropData = "Assets/Contents/Json/StageRewardPool.txt"; //掉落lib
        private string _chapterDataPath = "Assets/Contents/Json/ChapterData.txt";

        private List<ChapterData> _chapterDataList = new List<ChapterData>();
        private List<StageData> _stageDataList = new List<StageData>();
        private List<InstanceData> _instanceDataList = new List<InstanceData>();
        private List<StageRewardData> _stageRewardDataList = new List<StageRewardData>();
        private List<StageRewardData> _stageRewards = new List<StageRewardData>();
        /// <summary>
        /// Shared result list for GetStageRewardsByGroupId; its contents are replaced on every
        /// call.
        /// </summary>
        private List<CommonReward> _rewardsList = new List<CommonReward>();

        private Dictionary<int, ChapterInfo> _chapterInfoDic = new Dictionary<int, ChapterInfo>();
        private Dictionary<int, StageInfo> _stageInfoDic = new Dictionary<int, StageInfo>();
        /// <summary>
        /// Public field, so other code can read or change the instance table directly.
        /// </summary>
        public Dictionary<int, InstanceInfo> _instanceInfoDic = new Dictionary<int, InstanceInfo>();

        public void LoadLocalData()
        {
            _stageDataList = MMJsonHelper.LocalJsonToClasses<StageData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_stageDataPath));
            _instanceDataList = MMJsonHelper.LocalJsonToClasses<InstanceData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_instanceDataPath));
            _stageRewardDataList = MMJsonHelper.LocalJsonToClasses<StageRewardData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_stageDropData));
            _chapterDataList = MMJsonHelper.LocalJsonToClasses<ChapterData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_chapterDataPath));
        }

        public void PackingData()
        {
            // Each table is cleared before it is refilled, so PackingData can run again after a
            // reload.
            _stageInfoDic.Clear();
            for (int i = 0; i < _stageDataList.Count; i++)
            {
                StageInfo stageInfo = new StageInfo(_stageDataList[i]);
                // Dictionary.Add throws on a repeated id, so a duplicate row stops packing at that
                // row; the same holds for instances and chapters.
                _stageInfoDic.Add(stageInfo.StageId, stageInfo);
            }

            _instanceInfoDic.Clear();
            for (int i = 0; i < _instanceDataList.Count; i++)
            {
                InstanceInfo instanceInfo = new InstanceInfo(_instanceDataList[i]);
                _instanceInfoDic.Add(instanceInfo.InstanceId, instanceInfo);
            }

            _chapterInfoDic.Clear();
            for (int i = 0; i < _chapterDataList.Count; i++)
            {
                var chapterInfo = new ChapterInfo(_chapterDataList[i]);
                _chapterInfoDic.Add(chapterInfo.ChapterId, chapterInfo);
            }
        }

        public void UnloadData()
        {
            _stageDataList.Clear();
            _instanceDataList.Clear();
            _chapterDataList.Clear();
        }

        /// <summary>
        /// 获得一些随机怪数据和信息
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public MonsterInfo[] GetSomeMonsters(int stageId)
        {
            // An unknown stage id logs an error and returns null rather than an empty array.
            if (!_stageInfoDic.ContainsKey(stageId))
            {
                MMLogger.LogError(string.Format("Stage with id {0} not existed", stageId));
                return null;
            }
            StageInfo currentStageInfo = _stageInfoDic[stageId];
            // The length is a random pick from the stage's PossibleMonsterNum; picking 3, for
            // example, yields three independently drawn monsters that may repeat.
            MonsterInfo[] monsterInfos = new MonsterInfo[currentStageInfo.GetARandomNum()];
            for (int i = 0; i < monsterInfos.Length; i++)
            {
                monsterInfos[i] = currentStageInfo.GetARandomMonster();
            }
            return monsterInfos;
        }
        /// <summary>
        /// 获得Boss数据和信息
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public BossInfo[] GetBoss(int stageId)
        {
            if (!_stageInfoDic.ContainsKey(stageId))
            {
                MMLogger.LogError(string.Format("Stage with id {0} not existed", stageId));
                return null;
            }
            StageInfo currentStageInfo = _stageInfoDic[stageId];
            // One slot per entry in BossIds, in the same order.
            BossInfo[] bossInfos = new BossInfo[currentStageInfo.BossIds.Length];
            for (int i = 0; i < bossInfos.Length; i++)
            {
                bossInfos[i] = currentStageInfo.GetBoss(i);
                // Position ids are 1-based, so index 0 gets position 1, while the BossTeamUId set
                // in StageInfo.GetBoss stays 0-based.
                bossInfos[i].SetPosId(i + 1);
            }
            return bossInfos;
        }
        /// <summary>
        /// 获得关卡信息
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public StageInfo GetStageInfoById(int stageId)
        {
            // Unknown ids log an error and return null, as the chapter, map position and instance
            // lookups below also do.
            if (_stageInfoDic.ContainsKey(stageId))
            {
                return _stageInfoDic[stageId];
            }
            else
            {
                MMLogger.LogError(string.Format("Stage with id {0} does not exist", stageId));
                return null;
            }
        }

        /// <summary>
        ///通过章节Id获得章节信息
        /// </summary>
        public ChapterInfo GetChapterInfoById(int chapterID)
        {
            if (_chapterInfoDic.ContainsKey(chapterID))
            {
                return _chapterInfoDic[chapterID];
            }
            else
            {
                MMLogger.LogError(string.Format("Chapter with id {0} does not exist", chapterID));
                return null;
            }
        }
        /// <summary>
        /// 获取当前章节
        /// </summary>
        /// <param name="stageID"></param>
        /// <returns></returns>
        public ChapterInfo GetCurrentChapter(int stageID)
        {
            // Returns the first chapter whose inclusive range StartStageID..EndStageID holds the
            // stage, or null if none does. With chapters 1–10 and 11–20, for example, stage 10
            // falls in the first. If ranges overlap, the enumeration order decides which chapter
            // is returned.
            foreach (var item in _chapterInfoDic.Values)
            {
                if (item.StartStageID <= stageID && item.EndStageID >= stageID)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 是否通过了章节
        /// </summary>
        /// <param name="stageID"></param>
        /// <returns></returns>
        public ChapterInfo CheckIsPassChapter(int stageID)
        {
            // Returns the chapter whose EndStageID equals stageID, or null, so a non-null result
            // means that stage is the last one of a chapter.
            foreach (var item in _chapterInfoDic.Values)
            {
                if (item.EndStageID == stageID)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 通过关卡ID查询关卡的大地图坐标
        /// </summary>
        public int[] GetStageMapPositionById(int stageId)
        {
            if (_stageInfoDic.ContainsKey(stageId))
            {
                // Returns the stored array itself, so changes made by the caller affect the stage.
                return _stageInfoDic[stageId].MapPosition;
            }
            else
            {
                MMLogger.LogError(string.Format("Stage with id {0} does not exist", stageId));
                return null;
            }
        }

        /// <summary>
        /// Shared buffer for GetInstanceInfoListByInstanceType; each call clears it, which also
        /// changes any list held from an earlier call.
        /// </summary>
        private List<InstanceInfo> _instanceInfoList = new List<InstanceInfo>();
        /// <summary>
        /// 根据副本类型返回副本数据列表
        /// </summary>
        public List<InstanceInfo> GetInstanceInfoListByInstanceType(int instanceType)
        {
            _instanceInfoList.Clear();
            // Entries follow the dictionary's enumeration order; an unmatched type gives an empty
            // list, not null.
            foreach (var item in _instanceInfoDic)
            {
                if (item.Value.InstanceType == instanceType)
                {
                    _instanceInfoList.Add(item.Value);
                }
            }
            return _instanceInfoList;
        }
        /// <summary>
        /// 根据副本Id返回副本实例
        /// </summary>
        public InstanceInfo GetInstanceInfoById(int id)
        {
            if (_instanceInfoDic.ContainsKey(id))
            {
                return _instanceInfoDic[id];
            }
            else
            {
                MMLogger.LogError(string.Format("instance with id {0} does not exist", id));
                return null;
            }
        }
        /// <summary>
        /// 通过掉落组获取掉落物品列表
        /// </summary>
        public List<CommonReward> GetStageRewardsByGroupId(int groupId)
        {
            // Both shared lists are cleared first, so the list returned by the previous call is
            // emptied as well.
            _stageRewards.Clear();
            _rewardsList.Clear();
            // Scans every reward row and builds one CommonReward for each row in the group,
            // according to its Type. A row whose Type matches none of the handled RewardType
            // values is left out.
            for (int i = 0; i < _stageRewardDataList.Count; i++)
            {
                var data = _stageRewardDataList[i];
                if (data.GroupId == groupId)
                {
                    if (data.Type == (int)RewardType.Equip)
                    {
                        // An equip row is kept only if EquipManager can create an instance; a
                        // second instance is then created for the reward itself.
                        if (HUSingleton<EquipManager>.Instance.GetNewEquipInstance(data.TypeDetailId) != null)
                        {
                            CommonReward reward = new CommonReward(HUSingleton<EquipManager>.Instance.GetNewEquipInstance(data.TypeDetailId), null);
                            _rewardsList.Add(reward);
                        }
                    }
                    else if (data.Type == (int)RewardType.Materia)//材料
                    {
                        // Material rows with a TypeDetailId of 0 are skipped; the others pass Num
                        // along with the item info.
                        if (data.TypeDetailId != 0)
                        {
                            CommonReward reward = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo(data.TypeDetailId), data.Num);
                            _rewardsList.Add(reward);
                        }
                    }
                    else if (data.Type == (int)RewardType.PetFart)
                    {
                        // The pet, pet box and equip box rows call the one-argument constructor
                        // and pass no Num.
                        CommonReward reward = new CommonReward(HUSingleton<PetManager>.Instance.GetPetFratInfo(data.TypeDetailId));
                        _rewardsList.Add(reward);
                    }
                    else if (data.Type == (int)RewardType.PetBox)
                    {
                        CommonReward reward = new CommonReward(HUSingleton<PetManager>.Instance.GetPetBoxInfo(data.TypeDetailId));
                        _rewardsList.Add(reward);
                    }

                    else if (data.Type == (int)RewardType.EquipBox)
                    {
                        CommonReward reward = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(data.TypeDetailId));
                        _rewardsList.Add(reward);
                    }
                    else if (data.Type == (int)RewardType.HeroMagFrag)
                    {
                        // Fragment rows pass Num as material rows do, but have no zero-id check.
                        CommonReward reward = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetFragInfo(data.TypeDetailId), data.Num);
                        _rewardsList.Add(reward);
                    }
                }
            }
            return _rewardsList;
        }


    }
}
