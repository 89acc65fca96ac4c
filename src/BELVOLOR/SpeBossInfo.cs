/*
 * Represents a special boss as a BaseActorInfo. The constructor wires up a template, a fight
 * attribute object, option data, user data and a check sign, and all of these point back at this
 * instance. The nested SpeBossOptionData supplies the fixed or empty actor options a boss needs
 * and reads level and starting HP from the boss's current UserData. LoadUserData swaps in new user
 * data, and UpdateAllInfo then rebuilds skills, attributes and the sign, in that order.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class SpeBossInfo : BaseActorInfo
    {
        public SpeBossFightAttriInfo SpeBossFightAttriInfo
        {
            get
            {
                // as yields null when the base attribute object is of another type.
                return BaseAttriInfo as SpeBossFightAttriInfo;
            }
        }

        public SpeBossInfoTemplate SpeBossTemplate
        {
            get
            {
                return BaseTemplate as SpeBossInfoTemplate;
            }
        }

        public class SpeBossOptionData : IActorOptionData
        {
            public string UserId { get { return string.Empty; } }
            public string UserName { get { return string.Empty; } }
            public SpeBossInfo SpeBoss;
            public ISpecialityInfo[] SpecList { get { return null; } }
            public HeroCountryType CountryType { get { return HeroCountryType.None; } }
            public int UserHeroId { get { return 0; } }
            public int Level { get { return SpeBoss.UserData.Level; } }
            public IHaloData[] HaloDatas { get { return null; } }
            public int PositionId { get { return 1; } }
            public ISkillInfo SuitSkill { get { return null; } }
            public int SkillPosId { get { return PositionId; } }
            /// <summary>
            /// Reads through SpeBoss on each access, so it reflects user data swapped in later by
            /// LoadUserData.
            /// </summary>
            public int StartHpPercent { get { return SpeBoss.UserData.LeftHp; } }
            public ICheckSign CheckSignData { get { return SpeBoss.CheckSignData; } }

            public SpeBossOptionData(SpeBossInfo boss)
            {
                SpeBoss = boss;
            }
        }

        public SpeBossUserData UserData { get; private set; }

        public SpeBossInfo(SpeBossInfoTemplate template)
        {
            UserData = new SpeBossUserData();
            BaseTemplate = template;
            BaseAttriInfo = new SpeBossFightAttriInfo(this);
            OptionData = new SpeBossOptionData(this);
            BaseUserData = UserData;
            CheckSignData = new CheckSign(this);
        }

        public CheckSign CheckSignData { get; private set; }

        public void LoadUserData(SpeBossUserData userData)
        {
            UserData = userData;
            // BaseUserData is reassigned too so the base class holds the same object; nothing is
            // recomputed until UpdateAllInfo runs.
            BaseUserData = UserData;
        }

        public override void RefreshSkills()
        {
            NormalAttack = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(BaseTemplate.BaseConfigInfo.AttackID);
            // The skill array is rebuilt at the template's skill count on every refresh.
            MySkillArray = new SkillInfoTemplate[SpeBossTemplate.Skills.Length];
            for (int i = 0; i < SpeBossTemplate.Skills.Length; i++)
            {
                MySkillArray[i] = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(SpeBossTemplate.Skills[i]);
            }
        }

        public void UpdateAllInfo()
        {
            RefreshSkills();
            SpeBossFightAttriInfo.RefreshAttri(SpeBossTemplate, UserData.Level, UserData.Rank);
            CheckSignData.UpdateSign();
        }
    }
}
