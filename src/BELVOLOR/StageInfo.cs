/*
 * Holds one stage's configuration copied from a StageData row, including its candidate monsters,
 * bosses, rewards, level limit and map position, and builds battle participants from it.
 * GetARandomNum and GetARandomMonster each draw from RandomMaker.FrameRandomer, so StageManager
 * can pick a monster count and then that many monsters. GetBoss builds the boss at a given index.
 * Each monster, and each boss that is not null, gets the stage's level and rank through
 * LoadUserData before UpdateAllInfo is called.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 关卡信息Info
    /// </summary>
    public class StageInfo
    {
        public int StageId { get; private set; }
        public string StageNameTag { get; private set; }
        public string RefName { get; private set; }
        /// <summary>
        /// Candidate monster ids; each draw is independent, so an id may be picked more than once.
        /// </summary>
        public int[] PossibleMonsterIds { get; private set; }
        /// <summary>
        /// Candidate group sizes; GetARandomNum picks one of them per call.
        /// </summary>
        public int[] PossibleMonsterNum { get; private set; }

        public int MonsterLevel { get; private set; }
        public int MonsterRank { get; private set; }

        public int[] BossIds { get; private set; }
        public int BossLevel { get; private set; }

        public int BossRank { get; private set; }
        public int ExpPM { get; private set; }
        public int GoldPM { get; private set; }
        public int HeroExpPM { get; private set; }
        public int DropGroupId { get; private set; }

        public int PassExp { get; private set; }
        public int PassGold { get; private set; }
        public int PassHeroExp { get; private set; }
        public int PassDropGroupId { get; private set; }
        public int PrepareTime { get; private set; }
        public int LvLimit { get; private set; }

        public int MapGroupId { get; private set; }
        /// <summary>
        /// 区域坐标
        /// </summary>
        public int[] MapPosition { get; private set; }
        /// <summary>
        /// 本地化名字
        /// </summary>
        public string LocalName { get { return LocalizationHelper.FormatString(StageNameTag); } }

        /// <summary>
        /// 获取一个随机怪物
        /// </summary>
        public MonsterInfo GetARandomMonster()
        {
            // The draw is used directly as an index, so it must stay below Length.
            int i = RandomMaker.FrameRandomer.FastRand(0, PossibleMonsterIds.Length);
            int monsterId = PossibleMonsterIds[i];
            MonsterInfo monsterInfo = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(monsterId);
            // Level and rank come from the stage, not from the monster's own data.
            monsterInfo.LoadUserData(new MonsterUserData() { Level = MonsterLevel, Rank = MonsterRank });
            // Called after LoadUserData, in the same order that GetBoss uses.
            monsterInfo.UpdateAllInfo();
            return monsterInfo;
        }

        public StageInfo(StageData sData)
        {
            StageId = sData.StageId;
            StageNameTag = sData.StageNameTag;
            RefName = sData.RefName;
            PossibleMonsterIds = sData.PossibleMonsterIds;
            PossibleMonsterNum = sData.PossibleMonsterNum;
            MonsterLevel = sData.MonsterLevel;
            MonsterRank = sData.MonsterRank;
            BossIds = sData.BossIds;
            PrepareTime = sData.PrepareTime;
            LvLimit = sData.LvLimit;

            BossLevel = sData.BossLevel;
            BossRank = sData.BossRank;

            ExpPM = sData.ExpPM;
            GoldPM = sData.GoldPM;
            HeroExpPM = sData.HeroExpPM;
            DropGroupId = sData.DropGroupId;

            PassExp = sData.PassExp;
            PassGold = sData.PassGold;
            PassHeroExp = sData.PassHeroExp;
            PassDropGroupId = sData.PassDropGroupId;

            MapGroupId = sData.MapGroupId;
            MapPosition = sData.MapPosition;
        }
        /// <summary>
        /// 从可能的数量中随机得到一个数
        /// </summary>
        /// <returns></returns>
        public int GetARandomNum()
        {
            // Picks uniformly by index, so repeated values weigh more; for example, [2, 3, 3]
            // makes 3 twice as likely as 2.
            int index = RandomMaker.FrameRandomer.FastRand(0, PossibleMonsterNum.Length);
            return PossibleMonsterNum[index];
        }
        /// <summary>
        /// 通过下标获得Boss数据和信息
        /// </summary>
        /// <param name="idIndex"></param>
        /// <returns></returns>
        public BossInfo GetBoss(int idIndex)
        {
            // A bad index throws IndexOutOfRangeException; a null result from MonsterManager is
            // returned as is, without user data.
            BossInfo bossInfo = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(BossIds[idIndex]);
            if (bossInfo != null)
            {
                // BossTeamUId takes the index, so the stage's bosses get the distinct values 0 to
                // n-1.
                bossInfo.LoadUserData(new BossUserData() { Level = BossLevel, Rank = BossRank, BossTeamUId = idIndex });
                bossInfo.UpdateAllInfo();
            }
            return bossInfo;
        }
    }
}
