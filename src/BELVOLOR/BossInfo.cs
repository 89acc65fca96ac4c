/*
 * Adds boss-specific state on top of BaseActorInfo. The constructor ties the boss template, a
 * BossFightAttriInfo, a BossOptionData view and a CheckSign to this boss, and the typed properties
 * cast the base fields back. SetLevel and SetRank only write UserData, so UpdateAllInfo must run
 * afterwards to rebuild skills, attributes and the check sign.
 */
namespace BELVOLOR
{
    public class BossInfo : BaseActorInfo, IHaloActor
    {
        #region 用于战斗的属性

        /// <summary>
        /// Uses 'as', so this is null if BaseAttriInfo holds some other type.
        /// </summary>
        public BossFightAttriInfo BossFightAttriInfo
        {
            get { return BaseAttriInfo as BossFightAttriInfo; }
        }

        public BossInfoTemplate BossTemplate
        {
            get { return BaseTemplate as BossInfoTemplate; }
        }

        public BossUserData UserData { get; private set; }

        public HaloInfo[] Halos { get; private set; }

        public CheckSign CheckSignData { get; private set; }
        
        #endregion
        
        public BossInfo(BossInfoTemplate template)
        {
            // UserData is created before BaseUserData is assigned, so both refer to the same
            // object from the start.
            UserData = new BossUserData();
            BaseTemplate = template;
            BaseAttriInfo = new BossFightAttriInfo(this);
            OptionData = new BossOptionData(this);
            BaseUserData = UserData;
            CheckSignData = new CheckSign(this);
        }

        /// <summary>
        /// Keeps BaseUserData pointing at the new object. Attributes are not recomputed until
        /// UpdateAllInfo runs.
        /// </summary>
        public void LoadUserData(BossUserData userData)
        {
            UserData = userData;
            BaseUserData = UserData;
        }

        public void SetLevel(int level)
        {
            UserData.Level = level;
        }

        public void SetRank(int rank)
        {
            UserData.Rank = rank;
        }

        /// <summary>
        /// Rebuilds skills first, then attributes from the template at the current level and rank,
        /// and the check sign last.
        /// </summary>
        public void UpdateAllInfo()
        {
            RefreshSkills();
            BossFightAttriInfo.RefreshAttri(BossTemplate, UserData.Level, UserData.Rank);
            CheckSignData.UpdateSign();
        }

        /// <summary>
        /// Stored on the option data, where SkillPosId reads the same value.
        /// </summary>
        public void SetPosId(int id)
        {
            (OptionData as BossOptionData).PositionId = id;
        }

        public HeroCountryType CountryType
        {
            get
            {
                return BossTemplate.CountryType;
            }
        }
        
        public void SetHalo(HaloInfo[] halo)
        {
            Halos = halo;
        }

        /// <summary>
        /// A live view of its boss: level, team id, country, halos and check sign are read from the
        /// boss on each access. User id and name are empty, the speciality list and suit skill are
        /// null, and StartHpPercent is -1.
        /// </summary>
        public class BossOptionData : IActorOptionData
        {
            public BossInfo Boss;
            public string UserId
            {
                get { return string.Empty; }
            }

            public string UserName
            {
                get { return string.Empty; }
            }

            public ISpecialityInfo[] SpecList
            {
                get { return null; }
            }

            public HeroCountryType CountryType
            {
                get { return Boss.BossTemplate.CountryType; }
            }

            public int UserHeroId
            {
                get { return Boss.UserData.BossTeamUId; }
            }

            public int Level
            {
                get { return Boss.UserData.Level; }
            }

            public IHaloData[] HaloDatas
            {
                get { return Boss.Halos; }
            }

            public int PositionId { get; set; }
            public ISkillInfo SuitSkill
            {
                get { return null; }
            }

            public int StartHpPercent
            {
                get { return -1; }
            }

            public ICheckSign CheckSignData
            {
                get { return Boss.CheckSignData; }
            }

            public int SkillPosId
            {
                get { return PositionId; }
            }

            public BossOptionData(BossInfo boss)
            {
                Boss = boss;
            }
        }
    }
}
