/*
 * Builds a fighter description for arena-style battles from a FairHeroInfo record. The constructor
 * creates the CheckSign and the nested option data first, because LoadActorData writes into both.
 * LoadActorData resolves the hero template, the normal attack and the rank-dependent skills
 * through the singleton managers, and copies per-hero values into the option data. It then builds
 * the attributes, refreshes the sign, computes Power and resolves the suit skill. The IActorInfo
 * and team-position members read that option data back, and the position getters and setters
 * ignore their TeamPosType argument.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class ArenaActorInfo : IActorInfo, IHaloActor, ITeamPosHero
    {
        public HeroInfoTemplate HeroTemplate { get; protected set; }
        public ArenaActorAttriInfo ActorAttriInfo { get; protected set; }

        public SkillInfoTemplate[] SkillArray { get; protected set; }
        public SkillInfoTemplate NormalAttack { get; protected set; }
        public ArenaActorOptionData ArenaOptionData { get; protected set; }

        /// <summary>
        /// Set during LoadActorData to the last skill in SkillArray whose SkillBehavior has the 256
        /// bit set; stays null when no loaded skill has that bit.
        /// </summary>
        public SkillInfoTemplate ManualCastSkill { private set; get; }

        public CheckSign CheckSignData { private set; get; }

        /// <summary>
        /// Computed once in LoadActorData from ActorAttriInfo, after RefreshAttri has filled it.
        /// </summary>
        public int Power { get; private set; }

        public int SuitId { get; private set; }

        #region IActorInfo

        public IFightAttrInfo AttriInfo
        {
            get { return ActorAttriInfo; }
        }

        public IBaseActorConfig BaseConfig
        {
            get { return HeroTemplate.BaseConfigInfo; }
        }

        public ISkillInfo[] SkillList
        {
            get { return SkillArray; }
        }

        public ISkillInfo NormalAtk
        {
            get { return NormalAttack; }
        }

        public IActorOptionData OptionData
        {
            get { return ArenaOptionData; }
        }
        #endregion

        public ArenaActorInfo()
        {
            // Both objects keep a reference back to this actor, and LoadActorData assigns into
            // ArenaOptionData, so they must exist before it runs.
            CheckSignData = new CheckSign(this);
            ArenaOptionData = new ArenaActorOptionData(this);
        }

        public void LoadActorData(FairHeroInfo arenaHeroData, string userId, string userName = null)
        {
            HeroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(arenaHeroData.HeroBaseID);
            NormalAttack = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(HeroTemplate.BaseConfigInfo.AttackID);
            // The skill ids depend on the hero's Rank, so the same hero at a different rank can
            // yield a different SkillArray length and content.
            int[] skillArray = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(HeroTemplate.SkillGroupId).GetSkillArray(arenaHeroData.Rank);
            SkillArray = new SkillInfoTemplate[skillArray.Length];
            for (int i = 0; i < skillArray.Length; i++)
            {
                SkillArray[i] = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillArray[i]);
                // A bitwise test on SkillBehavior; if several skills match, each later one
                // overwrites ManualCastSkill.
                if ((SkillArray[i].SkillBehavior & 256) != 0)
                {
                    ManualCastSkill = SkillArray[i];
                }
            }

            ArenaOptionData.UserId = userId;
            ArenaOptionData.UserName = userName;
            ArenaOptionData.Level = arenaHeroData.Level;
            ArenaOptionData.CountryType = HeroTemplate.CountryType;
            ArenaOptionData.UserHeroId = arenaHeroData.UserHeroID;
            ArenaOptionData.PositionId = arenaHeroData.PositionId;
            ArenaOptionData.SkillPosId = arenaHeroData.SkillPosId;

            // GetPower reads ActorAttriInfo, so the attributes are created and refreshed with
            // level and rank before Power is computed.
            ActorAttriInfo = new ArenaActorAttriInfo(this);
            ActorAttriInfo.RefreshAttri(HeroTemplate, arenaHeroData.Level, arenaHeroData.Rank);
            CheckSignData.UpdateSign();
            Power = HUSingleton<CommonConfig>.Instance.GetPower(ActorAttriInfo);

            SetSuitAndSkill(arenaHeroData.SuitId);
        }

        /// <summary>
        /// Also callable after loading to switch suits. A suit id that GetSuit cannot resolve
        /// (null) clears SuitSkill; otherwise SuitSkill becomes the suit's six-piece skill.
        /// </summary>
        public void SetSuitAndSkill(int suitId)
        {
            SuitId = suitId;
            EquipSuitInfo suitInfo = HUSingleton<EquipManager>.Instance.GetSuit(SuitId);
            if (suitInfo == null)
            {
                ArenaOptionData.SuitSkill = null;
                return;
            }
            ArenaOptionData.SuitSkill = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(suitInfo.SixSuitSkillId);
        }

        public HeroCountryType CountryType
        {
            get { return ArenaOptionData.CountryType; }
        }

        public void SetHalo(HaloInfo[] halos)
        {
            ArenaOptionData.HaloDatas = halos;
        }

        public int Level
        {
            get { return ArenaOptionData.Level; }
        }

        public int UserHeroId
        {
            get { return ArenaOptionData.UserHeroId; }
        }

        /// <summary>
        /// Arena actors always report false here.
        /// </summary>
        public bool IsResonance
        {
            get { return false; }
        }

        public IFightAttrInfo PosHeroFightAttriInfo
        {
            get { return ActorAttriInfo; }
        }

        /// <summary>
        /// One PositionId serves every TeamPosType, so setting it for one type changes it for all.
        /// </summary>
        public int GetTeamPosId(TeamPosType type)
        {
            return ArenaOptionData.PositionId;
        }

        public void SetTeamPosId(TeamPosType type, int value)
        {
            ArenaOptionData.PositionId = value;
        }

        public int GetSkillPosId(TeamPosType type)
        {
            return ArenaOptionData.SkillPosId;
        }

        public void SetSkillPosId(TeamPosType type, int newPosId)
        {
            ArenaOptionData.SkillPosId = newPosId;
        }

        /// <summary>
        /// A PositionId of -1 marks the hero as outside the team; any other value, including 0,
        /// counts as in the team.
        /// </summary>
        public bool CheckIsInTeam(TeamPosType type)
        {
            return ArenaOptionData.PositionId != -1;
        }

        /// <summary>
        /// Mutable per-actor state behind IActorOptionData; most of the outer actor's properties
        /// forward here.
        /// </summary>
        public class ArenaActorOptionData : IActorOptionData
        {
            public ArenaActorInfo ArenaActor;

            public string UserId { get; set; }
            public string UserName { get; set; }

            public HeroCountryType CountryType { get; set; }

            public int UserHeroId { get; set; }
            public int Level { get; set; }

            public IHaloData[] HaloDatas { get; set; }

            /// <summary>
            /// Forwards to the owning actor, so it depends on ArenaActor having been set by the
            /// constructor.
            /// </summary>
            public ICheckSign CheckSignData
            {
                get { return ArenaActor.CheckSignData; }
            }

            /// <summary>
            /// 根据队伍中的位置Id排序
            /// </summary>
            public int PositionId { get; set; }

            /// <summary>
            /// 根据优先级的技能排队
            /// </summary>
            public int SkillPosId { get; set; }

            public ISkillInfo SuitSkill { get; set; }

            //竞技场及练功场
            public int StartHpPercent
            {
                get
                { return -1; }
            }

            /// <summary>
            /// Arena actors carry no speciality list; callers get null rather than an empty array.
            /// </summary>
            public ISpecialityInfo[] SpecList
            { get { return null; } }

            public ArenaActorOptionData(ArenaActorInfo actor)
            {
                ArenaActor = actor;
            }
        }
    }

    /// <summary>
    /// Adds only a back-reference to the owning actor on top of the base attribute container; the
    /// values come from RefreshAttri.
    /// </summary>
    public class ArenaActorAttriInfo : ActorBaseAttriInfo
    {
        public ArenaActorInfo Owner;

        public ArenaActorAttriInfo(ArenaActorInfo owner)
        {
            Owner = owner;
        }
    }
}
