/*
 * Builds a train-mode hero actor from a hero template, holding its user data, fight attributes,
 * skills, halos and power. It exposes these through the halo, team-position and option-data
 * interfaces. The constructor wires the user data, attribute object, option data and check-sign
 * object to this instance. Callers then fill UserData and call UpdateAllInfo, which refreshes
 * attributes and power before rebuilding the skill list. Team and skill positions live in
 * UserData, and only the TRAIN position type can change them.
 */
using MMLib;

namespace BELVOLOR
{
    public class TrainHeroFightAttriInfo : ActorBaseAttriInfo
    {
        /// <summary>
        /// Back-reference to the hero whose attributes this object holds, set once in the
        /// constructor.
        /// </summary>
        public TrainHeroInfo Owner { get; private set; }

        public TrainHeroFightAttriInfo(TrainHeroInfo hero)
        {
            Owner = hero;
        }
    }

    /// <summary>
    /// Adds the owner's IDs and two position slots to the base user data, which supplies the Level
    /// and Rank read below.
    /// </summary>
    public class TrainHeroUserData : BaseActorUserData
    {
        public int UserHeroId;
        public string UserId;
        public int PositionId;
        public int SkillPosId;
    }


    public class TrainHeroInfo : BaseActorInfo, IHaloActor, ITeamPosHero
    {
        // The manual skill bit (1 << 8), as ArenaActorInfo and FortressHeroInfo test it.
        enum SkillBehaviorType { Halo = ESkillBehavior.ManualCast }

        public TrainHeroUserData UserData { get; private set; }
        /// <summary>
        /// Uses an as cast, so this yields null if BaseAttriInfo holds any other attribute type.
        /// </summary>
        public TrainHeroFightAttriInfo HeroFightAttriInfo
        {
            get
            {
                return BaseAttriInfo as TrainHeroFightAttriInfo;
            }
        }
        public HeroInfoTemplate HeroTemplate
        {
            get
            {
                return BaseTemplate as HeroInfoTemplate;
            }
        }
        public SkillInfoTemplate ManualCastSkill { get; private set; }
        public HaloInfo[] Halo { get; private set; }

        public int Power { get; private set; }
        public CheckSign CheckSignData { get; private set; }

        /// <summary>
        /// Order matters: UserData must exist before BaseUserData points at it. The attribute,
        /// option and check-sign objects receive this instance so they can read the template and
        /// user data later.
        /// </summary>
        public TrainHeroInfo(HeroInfoTemplate template)
        {
            UserData = new TrainHeroUserData();
            BaseTemplate = template;
            BaseUserData = UserData;

            BaseAttriInfo = new TrainHeroFightAttriInfo(this);
            OptionData = new TrainHeroOptionData(this);
            CheckSignData = new CheckSign(this);
        }

        public void UpdateAllInfo()
        {
            UpdateAttri();
            RefreshSkills();
        }

        /// <summary>
        /// Attributes are recomputed from template, level and rank first, then the check sign is
        /// updated, and power is computed last from the refreshed attributes. Moving the power step
        /// earlier would rate stale values.
        /// </summary>
        public void UpdateAttri()
        {
            HeroFightAttriInfo.RefreshAttri(HeroTemplate,UserData.Level,UserData.Rank);
            CheckSignData.UpdateSign();
            Power = HUSingleton<CommonConfig>.Instance.GetPower(HeroFightAttriInfo);
        }


        /// <summary>
        /// The normal attack comes from the template's AttackID, and the other skills come from the
        /// template's skill group at the current rank. A skill whose behavior flags include the
        /// manual-cast bit becomes ManualCastSkill. If several match, the last one in array order
        /// wins; if none match, the previous value is kept.
        /// </summary>
        public override void RefreshSkills()
        {
            NormalAttack = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(HeroTemplate.BaseConfigInfo.AttackID);
            int[] skillIds = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(HeroTemplate.SkillGroupId).GetSkillArray(UserData.Rank);
            MySkillArray = new SkillInfoTemplate[skillIds.Length];
            for (int i = 0; i < skillIds.Length; i++)
            {
                MySkillArray[i] = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillIds[i]);
                if ((MySkillArray[i].SkillBehavior & (int)SkillBehaviorType.Halo) != 0)
                {
                    ManualCastSkill = MySkillArray[i];
                }
            }
        }

        public HeroCountryType CountryType
        {
            get
            {
                return HeroTemplate.CountryType;
            }
        }


        /// <summary>
        /// Stores the array as given. Until this is called, Halo and the option data's HaloDatas
        /// are null.
        /// </summary>
        public void SetHalo(HaloInfo[] halo)
        {
            Halo = halo;
        }

        public int Level
        {
            get
            {
                return UserData.Level;
            }
        }

        public int UserHeroId
        {
            get
            {
                return UserData.UserHeroId;
            }
        }

        public IFightAttrInfo PosHeroFightAttriInfo
        {
            get
            {
                return HeroFightAttriInfo;
            }
        }

        public bool IsResonance
        {
            get { return false; }
        }

        /// <summary>
        /// The position type is ignored, so every type reads the same PositionId, while the setter
        /// below writes only for TRAIN.
        /// </summary>
        public int GetTeamPosId(TeamPosType type)
        {
            return UserData.PositionId;
        }

        /// <summary>
        /// Calls with any other position type are ignored without effect.
        /// </summary>
        public void SetTeamPosId(TeamPosType type, int newPosId)
        {
            if (type == TeamPosType.TRAIN)
            {
                UserData.PositionId = newPosId;
            }
        }

        public int GetSkillPosId(TeamPosType type)
        {
            return UserData.SkillPosId;
        }

        public void SetSkillPosId(TeamPosType type, int newPosId)
        {
            if (type == TeamPosType.TRAIN)
            {
                UserData.SkillPosId = newPosId;
            }
        }

        /// <summary>
        /// Reports membership in every team type.
        /// </summary>
        public bool CheckIsInTeam(TeamPosType type)
        {
            return true;
        }

        /// <summary>
        /// Adapter that exposes this hero to code reading IActorOptionData. Most values are read
        /// live from the hero's UserData, so later changes show through without rebuilding the
        /// adapter.
        /// </summary>
        public class TrainHeroOptionData : IActorOptionData
        {
            public TrainHeroInfo Hero;
            public string UserId
            {
                get { return Hero.UserData.UserId; }
            }

            public int PositionId
            {
                get { return Hero.UserData.PositionId; }
            }

            /// <summary>
            /// This actor provides no name, suit skill or speciality list: UserName is empty and
            /// the other two return null.
            /// </summary>
            public string UserName
            {
                get { return string.Empty; }
            }


            public int SkillPosId
            {
                get { return Hero.UserData.SkillPosId; }
            }

            public ISkillInfo SuitSkill
            {
                get { return null; }
            }

            public ISpecialityInfo[] SpecList
            {
                get { return null; }
            }

            public HeroCountryType CountryType
            {
                get { return Hero.HeroTemplate.CountryType; }
            }

            public int UserHeroId
            {
                get { return Hero.UserData.UserHeroId; }
            }

            public int Level
            {
                get { return Hero.UserData.Level; }
            }

            public IHaloData[] HaloDatas
            {
                get { return Hero.Halo; }
            }

            public ICheckSign CheckSignData
            {
                get { return Hero.CheckSignData; }
            }


            /// <summary>
            /// Returns a fixed -1 for every train hero.
            /// </summary>
            public int StartHpPercent
            {
                get { return -1; }
            }

            public TrainHeroOptionData(TrainHeroInfo hero)
            {
                Hero = hero;
            }
        }
    }







}
