/*
 * Builds a fortress-mode hero for battle from replay data and keeps its derived stats, skills and
 * specialities. LoadUserData fills the hero first. UpdateAllInfo then resolves the template,
 * skills, specialities and attributes in that order, because the skill and attribute steps read
 * HeroTemplate. UpdateAttri builds a fresh FortressFightAttriInfo, which copies the replay's base
 * attributes and adds engraving, suit, guild technology, artifact and relic bonuses before the
 * percentage passes. UpdateAttri then refreshes the check sign and Power. FortressHeroOptionData
 * exposes the hero to battle code and reads most values live from the owner's UserData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gamelogic;
using MMLib;
using MMLitJson;

namespace BELVOLOR
{
    public class FortressFightAttriInfo : HeroBasedFightAttriInfo
    {
        public FortressHeroInfo Owner { get; private set; }

        public FortressFightAttriInfo(FortressHeroInfo hero)
        {
            Owner = hero;
        }

        /// <summary>
        /// The Sys values come straight from the replay's base attributes. Every bonus source then
        /// goes through ProcessBonus, and the two percentage dictionaries are read only at the very
        /// end.
        /// </summary>
        public void UpdateAttriData()
        {
            var baseAttri = Owner.UserData.BaseAttriInfo;
            BaseAttackTime = baseAttri.BaseAttackTime;
            ExtraAttackSpeed = baseAttri.ExtraAttackSpeed;
            SysMaxHP = baseAttri.SysMaxHP;
            SysPhyAttack = baseAttri.SysPhyAttack;
            SysMagicAttack = baseAttri.SysMagicAttack;
            SysArmour = baseAttri.SysArmour;
            SysMagicResist = baseAttri.SysMagicResist;
            SysHitValue = baseAttri.SysHitValue;
            SysDodgeValue = baseAttri.SysDodgeValue;
            SysCritValue = baseAttri.SysCritValue;
            SysAntiCritValue = baseAttri.SysAntiCritValue;
            SysCritHurtValue = baseAttri.SysCritHurtValue;

            // The template, level and rank attributes are computed only to be passed, together
            // with the engraving level, to AddHeroPercentBonus; they are never written into this
            // object's Sys values.
            var heroBaseAttriInfo=new ActorBaseAttriInfo();
            heroBaseAttriInfo.RefreshAttri(Owner.HeroTemplate, Owner.UserData.Level,Owner.UserData.Rank);
            AddHeroPercentBonus(Owner.UserData.heroEngravingLevel,heroBaseAttriInfo);

            // Counts worn pieces per suit, skipping unknown equip ids and equips with SuitId -1.
            // For example, suit ids 5, 5, 5, 5, 7, -1 give {5:4, 7:1}.
            _suitCountDic.Clear();
            var weardEquips = Owner.UserData.WeardEquips;
            for (int i = 0; i < weardEquips.Count; i++)
            {
                var templeteData = HUSingleton<EquipManager>.Instance.GetEquipInfoTemplate(weardEquips[i]);
                if (templeteData != null && templeteData.SuitId != -1)
                {
                    if (_suitCountDic.ContainsKey(templeteData.SuitId))
                        _suitCountDic[templeteData.SuitId] += 1;
                    else
                        _suitCountDic.Add(templeteData.SuitId, 1);
                }
            }

            _percentBonusDic.Clear();
            // The suit skill is cleared once before the suits are read, so a six-piece suit keeps
            // its skill whatever order the suits come in.
            Owner.SetSuitSkill(-1);
            foreach (var kv in _suitCountDic)
            {
                var suitId = kv.Key;
                var eqtCount = kv.Value;

                // The tiers stack: four pieces also get the two-piece bonus, and six pieces also
                // get the skill. With {5:4, 7:1}, suit 5 gets its two- and four-piece bonuses and
                // suit 7 gets nothing.
                if (eqtCount >= 2)
                {
                    var suitInfo = HUSingleton<EquipManager>.Instance.GetSuit(suitId);
                    ProcessBonus(suitInfo.TwoSuitAttriType, suitInfo.TwoSuitAttriValue);

                    if (eqtCount >= 4)
                    {
                        ProcessBonus(suitInfo.FourSuitAttriType, suitInfo.FourSuitAttriValue);

                        if (eqtCount >= 6)
                        {
                            Owner.SetSuitSkill(suitInfo.SixSuitSkillId);
                        }
                    }
                }
            }

            var techData = Owner.FortressData.TechData;
            if (techData != null)
            {
                MMLogger.Log("公会科技数量" + techData.Count);
                ProcessGuildTechBonus(techData);
            }

            // An artifact adds three type and value pairs; an id that matches no artifact adds
            // nothing.
            var artifactInfo = HUSingleton<EquipManager>.Instance.GetArtifactById(Owner.UserData.ArtifactId);
            if (artifactInfo != null)
            {
                ProcessBonus(artifactInfo.AttriType1, artifactInfo.AttriValue1);
                ProcessBonus(artifactInfo.AttriType2, artifactInfo.AttriValue2);
                ProcessBonus(artifactInfo.AttriType3, artifactInfo.AttriValue3);
            }

            var relics = Owner.FortressData.FortressRelics;
            if (relics != null)
            {
                for (int i = 0; i < relics.Count; i++)
                {
                    ProcessFortressRelic(relics[i]);
                }
            }

            // Runs only after every flat source above has passed through ProcessBonus.
            foreach (var kv in _percentBonusDic)
            {
                var attriType = (BonusAttriType) kv.Key;
                var val = kv.Value;
                ProcessPercentBonus(attriType, val);
            }

            foreach (var kv in _heroPercentBonusDic)
            {
                MMLogger.Log("刻印的增加："+(BonusAttriType) kv.Key+"  value:  "+ kv.Value);
                ProcessHeroPercentBonus((BonusAttriType) kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Only relics whose ClientBonusType is 属性加成 add stats. Each ClientBonusParams entry is an
        /// attribute-bonus id looked up through FortressManager, and ids with no entry are skipped.
        /// </summary>
        protected void ProcessFortressRelic(FortressRelicInfo relic)
        {
            if (relic.ClientBonusType == FortressRelicInfo.FortressRelicBonusType.属性加成)
            {
                for (int i = 0; i < relic.ClientBonusParams.Length; i++)
                {
                    var attriInfo =
                        HUSingleton<FortressManager>.Instance.GetAttriBonusInfo(relic.ClientBonusParams[i]);
                    if (attriInfo != null)
                    {
                        ProcessBonus(attriInfo.BonusAttriType, attriInfo.BonusAttriValue);
                    }
                }
            }
        }

        protected void ProcessGuildTechBonus(Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> techData)
        {
            for (int i = 0; i < techData.Count; i++)
            {
                // The lookup key is TechJobID * 10 + TechTypeID, so job 3 with type 2 gives 32.
                // Keys stay distinct only while TechTypeID is between 0 and 9.
                var universalId = techData[i].TechJobID * 10 + techData[i].TechTypeID;
                var level = techData[i].Level;
                var techInfo = HUSingleton<GuildManager>.Instance.GetTechInfo(universalId);
                if (techInfo == null)
                    continue;
                // Type 1 must match the hero's MajorType and type 2 its CountryType; any other
                // tech type adds nothing. The effect value is taken at the record's level.
                if (techInfo.TechType == 1) // 个人科技
                {
                    var majorTypeVal = (int) Owner.HeroTemplate.MajorType;
                    if (techInfo.TechTypeEnum != majorTypeVal)
                        continue;
                    var effectInfo = HUSingleton<GuildManager>.Instance.GetEffectInfo(techInfo.EffectId);
                    ProcessBonus(effectInfo.EffectID, effectInfo.GetFinalValue(level));
                }
                else if (techInfo.TechType == 2) // 母国科技
                {
                    var countryTypeVal = (int) Owner.HeroTemplate.CountryType;
                    if (techInfo.TechTypeEnum != countryTypeVal)
                        continue;
                    var effectInfo = HUSingleton<GuildManager>.Instance.GetEffectInfo(techInfo.EffectId);
                    ProcessBonus(effectInfo.EffectID, effectInfo.GetFinalValue(level));
                }
            }
        }
    }

    /// <summary>
    /// Per-hero values copied from the replay; the hero and its option data read level, positions,
    /// equipment and starting HP from here.
    /// </summary>
    public class FortressUserHeroData
    {
        public int FortressUserHeroId;
        public int HeroBaseID;
        public Gamelogic.ActorAttriInfo BaseAttriInfo;
        public Google.Protobuf.Collections.RepeatedField<int> WeardEquips;
        public Google.Protobuf.Collections.RepeatedField<int> TraitList;
        public int ArtifactId;
        public int TeamPosId;
        public int SkillPosId;
        public int Level;
        public int Rank;
        public int HpPercent;
        public int heroEngravingLevel;
    }

    public class FortressHeroInfo : IActorInfo, IHaloActor, ITeamPosHero
    {
        public FortressUserHeroData UserData;
        public FortressUserData FortressData;

        public IFightAttrInfo AttriInfo
        {
            get { return FortressAttriInfo; }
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
            get { return FortressOptionData; }
        }

        public HeroInfoTemplate HeroTemplate { get; protected set; }
        public FortressFightAttriInfo FortressAttriInfo { get; protected set; }
        public SkillInfoTemplate[] SkillArray { get; protected set; }
        public SkillInfoTemplate NormalAttack { get; protected set; }
        public FortressHeroOptionData FortressOptionData { get; protected set; }

        public SkillInfoTemplate ManualCastSkill { get; private set; }

        public CheckSign CheckSignData { get; private set; }


        /// <summary>
        /// UserData starts empty until LoadUserData fills it. The check sign and option data hold a
        /// reference back to this hero.
        /// </summary>
        public FortressHeroInfo(FortressUserData fortressData)
        {
            FortressData = fortressData;
            CheckSignData = new CheckSign(this);
            FortressOptionData = new FortressHeroOptionData(this);
            UserData = new FortressUserHeroData();
        }

        /// <summary>
        /// Must run before UpdateAllInfo. WeardEquips and TraitList are assigned the replay's
        /// repeated-field objects, not copies of them.
        /// </summary>
        public void LoadUserData(Gamelogic.ReplayFortressHeroInfo heroData)
        {
            UserData.FortressUserHeroId = heroData.UserHeroID;
            UserData.BaseAttriInfo = heroData.AttriData;
            UserData.HeroBaseID = heroData.HeroBaseID;
            UserData.WeardEquips = heroData.EquipBaseId;
            UserData.TraitList = heroData.TraitList;
            UserData.ArtifactId = heroData.ArtifactID;
            UserData.TeamPosId = heroData.PositionId;
            UserData.SkillPosId = heroData.SkillPosId;
            UserData.Level = heroData.Level;
            UserData.Rank = heroData.Rank;
            UserData.HpPercent = heroData.LeftHp;
            UserData.heroEngravingLevel = heroData.MarkingLevel;
        }

        /// <summary>
        /// The template must exist before skills and attributes are read. UpdateAttri also sets the
        /// suit skill on the option data built in the constructor.
        /// </summary>
        public void UpdateAllInfo()
        {
            UpdateTemplate();
            UpdateSkill();
            UpdateSpeciality();
            UpdateAttri();
        }

        public void UpdateAttri()
        {
            // A new attribute object is made on each call, so no earlier result carries over; the
            // sign and Power are then recomputed from it.
            FortressAttriInfo = new FortressFightAttriInfo(this);
            FortressAttriInfo.UpdateAttriData();
            CheckSignData.UpdateSign();
            Power = HUSingleton<CommonConfig>.Instance.GetPower(FortressAttriInfo);
        }

        public void UpdateSkill()
        {
            NormalAttack =
                HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(HeroTemplate.BaseConfigInfo.AttackID);
            var skillArrayList = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(HeroTemplate.SkillGroupId)
                                                          .GetSkillArray(UserData.Rank);
            SkillArray = new SkillInfoTemplate[skillArrayList.Length];
            for (int i = 0; i < skillArrayList.Length; i++)
            {
                SkillArray[i] = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillArrayList[i]);
                // Any skill with bit 256 set in SkillBehavior becomes ManualCastSkill, and the
                // last such skill in the array wins. For example, 257 has the bit and 255 does
                // not.
                if ((SkillArray[i].SkillBehavior & 256) != 0)
                {
                    ManualCastSkill = SkillArray[i];
                }
            }
        }

        public void UpdateTemplate()
        {
            HeroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(UserData.HeroBaseID);
        }

        /// <summary>
        /// Keeps one speciality per group. A later trait replaces an earlier one of the same group
        /// only if its Rarity is strictly higher, so rarities 2, 3, 3 keep the first rarity-3
        /// trait. Replacements are appended at the end, so the list order can differ from
        /// TraitList.
        /// </summary>
        public void UpdateSpeciality()
        {
            var specList = new List<SpecialityInfo>();
            for (int i = 0; i < UserData.TraitList.Count; i++)
            {
                var nextSpe = HUSingleton<HeroManager>.Instance.GetTemplateSpecData(UserData.TraitList[i]);
                var sameGroupSpec = specList.FindInternal(spe => spe.TemplateData.GroupId == nextSpe.GroupId);
                if (sameGroupSpec != null)
                {
                    if (sameGroupSpec.TemplateData.Rarity < nextSpe.Rarity)
                    {
                        specList.Remove(sameGroupSpec);
                        specList.Add(HUSingleton<HeroManager>.Instance.GetNewSpecInstance(nextSpe, null));
                    }
                }
                else
                {
                    specList.Add(HUSingleton<HeroManager>.Instance.GetNewSpecInstance(nextSpe, null));
                }
            }

            FortressOptionData.SpecList = specList.ToArray();
        }

        /// <summary>
        /// A zero or negative id clears the suit skill; UpdateAttriData passes -1 before it reads
        /// the suits.
        /// </summary>
        public void SetSuitSkill(int skillId)
        {
            if (skillId <= 0)
            {
                FortressOptionData.SuitSkill = null;
                return;
            }
            FortressOptionData.SuitSkill = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillId);
        }

        public HeroCountryType CountryType
        {
            get { return HeroTemplate.CountryType; }
        }
        public void SetHalo(HaloInfo[] halo)
        {
            FortressOptionData.HaloDatas = halo;
        }

        public int Level
        {
            get { return FortressOptionData.Level; }
        }

        public bool IsResonance
        {
            get { return false; }
        }

        public int Power { get; private set; }

        public int UserHeroId
        {
            get { return FortressOptionData.UserHeroId; }
        }


        public IFightAttrInfo PosHeroFightAttriInfo
        {
            get { return FortressAttriInfo; }
        }

        /// <summary>
        /// The TeamPosType argument is ignored: a fortress hero has a single team position and a
        /// single skill position for every type.
        /// </summary>
        public int GetTeamPosId(TeamPosType type)
        {
            return UserData.TeamPosId;
        }

        public void SetTeamPosId(TeamPosType type, int value)
        {
            UserData.TeamPosId = value;
        }

        public int GetSkillPosId(TeamPosType type)
        {
            return UserData.SkillPosId;
        }

        public void SetSkillPosId(TeamPosType type, int newPosId)
        {
            UserData.SkillPosId = newPosId;
        }

        /// <summary>
        /// A TeamPosId of -1 means the hero is not in the team.
        /// </summary>
        public bool CheckIsInTeam(TeamPosType type)
        {
            return UserData.TeamPosId != -1;
        }

        /// <summary>
        /// The read-only members forward to the owner's live data, so they reflect later changes to
        /// UserData.
        /// </summary>
        public class FortressHeroOptionData : IActorOptionData
        {
            public FortressHeroInfo FortressHero;

            /// <summary>
            /// The id and name come from User.Me, not from the replay.
            /// </summary>
            public string UserId
            {
                get { return User.Me.UserId; }
            }

            public string UserName
            {
                get { return User.Me.UserName; }
            }

            public HeroCountryType CountryType
            {
                get { return FortressHero.HeroTemplate.CountryType; }
            }

            public int UserHeroId
            {
                get { return FortressHero.UserData.FortressUserHeroId; }
            }

            public int Level
            {
                get { return FortressHero.UserData.Level; }
            }

            public int PositionId
            {
                get { return FortressHero.UserData.TeamPosId; }
            }

            public int SkillPosId
            {
                get { return FortressHero.UserData.SkillPosId; }
            }

            /// <summary>
            /// Set from outside: SpecList by UpdateSpeciality, HaloDatas by SetHalo, and SuitSkill
            /// by SetSuitSkill.
            /// </summary>
            public ISpecialityInfo[] SpecList { get; set; }
            public IHaloData[] HaloDatas { get; set; }
            public ISkillInfo SuitSkill { get; set; }

            public ICheckSign CheckSignData
            {
                get { return FortressHero.CheckSignData; }
            }

            public int StartHpPercent
            {
                get { return FortressHero.UserData.HpPercent; }
            }

            public FortressHeroOptionData(FortressHeroInfo hero)
            {
                FortressHero = hero;
            }
        }
    }
}
