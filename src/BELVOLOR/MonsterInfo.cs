/*
 * Runtime monster actors plus the template types for monsters, bosses and special bosses. Each
 * fight-attribute class extends ActorBaseAttriInfo and keeps a reference back to the actor that
 * owns it. A MonsterInfo is built from a MonsterInfoTemplate: its constructor puts the template, a
 * new MonsterUserData, a MonsterFightAttriInfo and a fixed MonsterOptionData into the
 * BaseActorInfo slots. UpdateAllInfo later rebuilds skills and attributes from the template and
 * from the user data's level and rank. The template classes copy values from raw template data and
 * cast integer codes to enums.
 */
using BELVOLOR;
using UnityEngine;

namespace BELVOLOR
{
    public class MonsterFightAttriInfo : ActorBaseAttriInfo
    {
        public MonsterInfo Owner { get; private set; }
        public MonsterFightAttriInfo(MonsterInfo monster) : base()
        {
            Owner = monster;
        }
    }

    public class BossFightAttriInfo : ActorBaseAttriInfo
    {
        public BossInfo Owner { get; private set; }
        public BossFightAttriInfo(BossInfo boss) : base()
        {
            Owner = boss;
        }
    }

    public class SpeBossFightAttriInfo : ActorBaseAttriInfo
    {
        public SpeBossInfo Owner { get; private set; }
        public SpeBossFightAttriInfo(SpeBossInfo boss) : base()
        {
            Owner = boss;
        }

        /// <summary>
        /// Sets SysMaxHP first and then calls UpdateSign on the owner's CheckSignData, so the sign
        /// is refreshed after the new maximum is in place; Owner and its CheckSignData must not be
        /// null.
        /// </summary>
        public void ReplaceMaxHP(int maxHp)
        {
            SysMaxHP = maxHp;
            Owner.CheckSignData.UpdateSign();
        }
    }

    public class MonsterInfo : BaseActorInfo
    {
        public MonsterFightAttriInfo MonsterFightAttriInfo
        {
            get
            {
                // The as-cast gives null if BaseAttriInfo has been replaced by an object of
                // another type; the constructor sets it to a MonsterFightAttriInfo.
                return BaseAttriInfo as MonsterFightAttriInfo;
            }
        }

        public MonsterInfoTemplate MonsterTemplate
        {
            get
            {
                return BaseTemplate as MonsterInfoTemplate;
            }
        }

        public MonsterUserData UserData { get; private set; }

        public MonsterInfo(MonsterInfoTemplate template) : base()
        {
            // UserData is created before it is copied into BaseUserData, so both properties point
            // to the same object.
            UserData = new MonsterUserData();
            BaseTemplate = template;
            BaseAttriInfo = new MonsterFightAttriInfo(this);
            BaseUserData = UserData;
            OptionData = new MonsterOptionData();
        }

        /// <summary>
        /// Both references are replaced together so they stay the same object; attributes are not
        /// recomputed here, so UpdateAllInfo must run afterwards.
        /// </summary>
        public void LoadUserData(MonsterUserData userData)
        {
            UserData = userData;
            BaseUserData = UserData;
        }

        public void UpdateAllInfo()
        {
            RefreshSkills();
            // Skills are refreshed before attributes are rebuilt from the template, level and
            // rank; with default user data that means level 1 and rank 0.
            MonsterFightAttriInfo.RefreshAttri(MonsterTemplate, UserData.Level, UserData.Rank);
        }

        /// <summary>
        /// Fixed option values for a monster: empty user id and name, -1 for every id, position and
        /// HP-percent field, level 150, null suit skill and check sign.
        /// </summary>
        public class MonsterOptionData : IActorOptionData
        {
            public string UserId { get { return ""; } }
            public string UserName { get { return ""; } }
            public ISpecialityInfo[] _specList = null;
            public ISpecialityInfo[] SpecList { get { return _specList; } }
            public IHaloData[] _haloDatas = null;
            public BELVOLOR.HeroCountryType CountryType { get { return BELVOLOR.HeroCountryType.None; } }
            public int UserHeroId { get { return -1; } }
            public int Level { get { return 150; } }
            public IHaloData[] HaloDatas { get { return _haloDatas; } }
            public int PositionId { get { return -1; } }
            public int SkillPosId { get { return -1; } }
            public ISkillInfo SuitSkill { get { return null; } }
            public ICheckSign CheckSignData { get { return null; } }
            public int StartHpPercent { get { return -1; } }

            public MonsterOptionData()
            {
                // Empty arrays instead of null let callers loop over SpecList and HaloDatas
                // without a null check.
                _specList = new ISpecialityInfo[0];
                _haloDatas = new IHaloData[0];
            }
        }
    }

    public class MonsterInfoTemplate : BaseActorInfoTemplate
    {
        public int MonsterId { get; protected set; }

        public MonsterInfoTemplate(MonsterTemplateData templateData) : base(templateData)
        {
            MonsterId = templateData.MonsterId;
        }
    }

    public class BossInfoTemplate : BaseActorInfoTemplate
    {
        public int BossId { get; protected set; }
        public int Star { get; protected set; }
        public BELVOLOR.HeroMajorType MajorType { get; protected set; }
        public BELVOLOR.HeroCountryType CountryType { get; protected set; }
        public string IconPath { get; protected set; }

        public BELVOLOR.AtkType AttackType
        {
            get
            {
                // Archer, Assassin and Warrior give Phy; every other major type, including any
                // unmatched cast value, gives Mag.
                if (MajorType == HeroMajorType.Archer
                    || MajorType == HeroMajorType.Assassin
                    || MajorType == HeroMajorType.Warrior)
                {
                    return BELVOLOR.AtkType.Phy;
                }
                else
                {
                    return BELVOLOR.AtkType.Mag;
                }
            }
        }

        public BossInfoTemplate(BossTemplateData templateData) : base(templateData)
        {
            BossId = templateData.BossId;
            Star = templateData.Star;
            IconPath = templateData.IconPath;
            // Both casts do no range check, so an unknown code is kept as its raw number.
            MajorType = (HeroMajorType)templateData.MajorType;
            CountryType = (HeroCountryType)templateData.CountryType;
        }
    }

    public class SpeBossInfoTemplate : BaseActorInfoTemplate
    {
        public int SpeBossId { get; protected set; }
        public string IconPath { get; protected set; }
        public int[] Skills { get; protected set; }
        public SpeBossInfoTemplate(SpeBossTemplateData templateData) : base(templateData)
        {
            SpeBossId = templateData.SpeBossId;
            IconPath = templateData.IconPath;
            // Skills holds the same array instance as templateData.Skills, so a change through
            // either one is seen by the other.
            Skills = templateData.Skills;
        }
    }
}
