/*
 * Runtime model of one hero, extending BaseActorInfo with hero user data, equipment slots, set and
 * manual-cast skills, halos, specialities and team positions. The constructor wires one
 * HeroUserData instance in as BaseUserData and creates the attribute, option and check-sign
 * helpers, each holding a reference back to the hero. Server data enters through
 * LoadFromUserHeroInfo, and operations that change stats, such as wearing equipment or reloading
 * artifact or engraving data, end with UpdateAttri. UpdateAttri recomputes stats, check signs and
 * power. Resonance raises rank and level for a while and keeps the real values so they can be
 * restored.
 */
using MMLib;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class HeroInfo : BaseActorInfo, IHaloActor, ITeamPosHero
    {
        /// <summary>
        /// Private bit flag equal to ESkillBehavior.ManualCast, used to test a skill's
        /// SkillBehavior bits in RefreshSkills.
        /// </summary>
        enum SkillBehaviorMask { UI_Use = ESkillBehavior.ManualCast }

        /// <summary>
        /// 英雄独立的机制使用的数据，每个英雄独立
        /// </summary>
        public HeroUserData UserData { get; private set; }
        /// <summary>
        /// 英雄的战斗属性，各种百分比，主要副属性，盟技参数等
        /// </summary>
        public HeroFightAttriInfo HeroFightAttriInfo
        {
            get
            {
                // Null if BaseAttriInfo is not a HeroFightAttriInfo; the constructor assigns one.
                return BaseAttriInfo as HeroFightAttriInfo;
            }
        }
        /// <summary>
        /// 英雄的固幻配置参数，英雄类型对应的公用信息
        /// </summary>
        public HeroInfoTemplate HeroTemplate
        {
            get 
            {
                return BaseTemplate as HeroInfoTemplate;
            }
        }
        /// <summary>
        /// 英雄的人工技能(可选)
        /// </summary>
        public SkillInfoTemplate ManualCastSkill { get; private set; }
        /// <summary>
        /// 英雄激活套装的技能(可选)
        /// </summary>
        public SkillInfoTemplate SuitSkill { get; private set; }
        /// <summary>
        /// 英雄的技能特性列表
        /// </summary>
        public SpecialityInfo[] MySpecialityArrary
        {
            get { return UserData.SpecialityArray; }
        }
        //英雄的所属角色
        public User Owner { get; private set; }
        //英雄的战力值
        public int Power { get; private set; }
        //英雄战斗锁定(队伍切换中)
        public bool IsLocked
        {
            // A hero counts as locked while its lock flag is set or while it is in any team.
            get { return UserData.IsLocked || UserData.IsInAnyTeam; }
        }
        HaloInfo[] _halos;
        public HaloInfo[] Halos
        {
            get { return _halos; }
        }
        //战前检查标识数据
        public CheckSign CheckSignData
        {
            get;
            private set;
        }

        //创建新英雄(创建可接受自定义数据/配表数据)
        public HeroInfo(HeroInfoTemplate template, User owner)
        {
            // UserData and BaseUserData point to the same object, so base-class code such as the
            // rank lookup in skill refresh reads hero data.
            UserData = new HeroUserData();
            Owner = owner;
            BaseTemplate = template;
            BaseUserData = UserData;
            BaseAttriInfo = new HeroFightAttriInfo(this);
            OptionData = new HeroOptionData(this);
            CheckSignData = new CheckSign(this);
        }

        /// <summary>
        /// 刷新所有信息(属性+技能)
        /// </summary>
        public void UpdateAllInfo()
        {
            // Attributes are refreshed before skills; the skill list depends on rank, not on the
            // computed stats.
            UpdateAttri();
            RefreshSkills();
        }

        /// <summary>
        /// 刷新属性情况(战斗属性+战力值)
        /// </summary>
        public void UpdateAttri()
        {
            // Power is computed after the refresh so it reflects the new stats, with check signs
            // updated in between.
            HeroFightAttriInfo.RefreshAttri(HeroTemplate, UserData.Level, UserData.Rank);
            CheckSignData.UpdateSign();
            Power = CommonConfig.Instance.GetPower(HeroFightAttriInfo);
            // The power activity check runs only for heroes that have an owning user.
            if(Owner != null)
            {
                //战力值变化后进行战力突破活动相关判断
                ClientRecordDataManager.Instance.CheckHeroPowerActivity(HeroTemplate.BaseConfigId, UserData.UserHeroId);
            }
        }

        //刷新英雄相关的技能(普攻+可选技)
        public override void RefreshSkills()
        {
            NormalAttack = SkillManager.Instance.GetSkillInfoTemplate(HeroTemplate.BaseConfigInfo.AttackID);
            int[] skillIds = SkillManager.Instance.GetSkillGroupInfo(HeroTemplate.SkillGroupId).GetSkillArray(UserData.Rank);
            MySkillArray = new SkillInfoTemplate[skillIds.Length];
            for (int i = 0; i < skillIds.Length; i++)
            {
                MySkillArray[i] = SkillManager.Instance.GetSkillInfoTemplate(skillIds[i]);
                // A skill whose behavior bits include the manual-cast flag becomes
                // ManualCastSkill; if several do, the last one in the array is kept.
                if ((MySkillArray[i].SkillBehavior & (int)SkillBehaviorMask.UI_Use) != 0)
                {
                    ManualCastSkill = MySkillArray[i];
                }
            }
        }

        //自身服务器的数据
        public void LoadFromUserHeroInfo(Gamelogic.UserHeroInfo hUserData)
        {
            // Only loads data into UserData; stats and power are recomputed by a later
            // UpdateAttri, as RebornHero does.
            UserData.UserHeroId = hUserData.UserHeroID;
            UserData.Level = hUserData.Level;
            UserData.Rank = hUserData.Rank;
            UserData.IsLocked = hUserData.IsLock;
            UserData.TargetSuitId = hUserData.TargetSuit;

            //为了次数正确显示，必须把 TeamPosType 的枚举数值配成和服务器一样
            for(int i = 0; i < hUserData.TeamPosDataList.Count; i++)
            {
                Gamelogic.TeamPosData temp = hUserData.TeamPosDataList[i];
                SetTeamPosId((TeamPosType)temp.TeamType, temp.TeamPosId);
                SetSkillPosId((TeamPosType)temp.TeamType, temp.SkillPosId);
            }

            //该英雄对应的装备列表
            for (int i = 0; i < hUserData.WearUserEquipIDList.Count; i++)
            {
                // Equipment ids are resolved against User.Me's equipment; ids not found are
                // skipped, and each found piece goes into the slot of its own equip type and
                // records this hero as owner.
                int equipID = hUserData.WearUserEquipIDList[i];
                EquipInfo equip = User.Me.GetEquipById(equipID);
                if (equip != null)
                {
                    SetWearedEquip(equip.EquipTemplate.EquipType, equip);
                    equip.SetOwner(this);
                }
            }

            // The speciality array is replaced, sized to the server's trait list.
            UserData.SpecialityArray = new SpecialityInfo[hUserData.TraitList.Count];
            for (int i = 0; i < hUserData.TraitList.Count; i++)
            {
                UserData.SpecialityArray[i] = HeroManager.Instance.GetNewSpecInstance(hUserData.TraitList[i], this);
            }

            //神器属性
            if (hUserData.ArtifactID == 0)
            {
                // An artifact id of 0 means the hero has no artifact.
                UserData.Artifact = null;
            }
            else
            {
                UserData.Artifact = EquipManager.Instance.GetArtifactById(hUserData.ArtifactID);
            }

            //铭刻数据
            UserData.HeroEngravingInfo = EquipManager.Instance.GetHeroEngravingInfoByLevel(hUserData.MarkingLevel);
        }

        //HeroRebornResponse 中自动刷新英雄数据
        public void RebornHero(Gamelogic.UserHeroInfo hUserData)
        {
            // Reloads server data and then recomputes stats and power.
            LoadFromUserHeroInfo(hUserData);
            UpdateAttri();
        }

        public void ReloadTraitsData(Google.Protobuf.Collections.RepeatedField<int> traitsData)
        {
            UserData.SpecialityArray = new SpecialityInfo[traitsData.Count];
            for (int i = 0; i < traitsData.Count; i++)
            {
                UserData.SpecialityArray[i] = HeroManager.Instance.GetNewSpecInstance(traitsData[i], this);
            }

            // Specialities are replaced and a change event is raised; stats are not recomputed
            // here.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChangeSpeSkillEventArgs(UserHeroId));
        }

        public void ReloadAtrifactData(int artifactId)
        {
            // Replacing the artifact changes bonuses, so stats and power are recomputed at once.
            UserData.Artifact = HUSingleton<EquipManager>.Instance.GetArtifactById(artifactId);
            UpdateAttri();
        }

        public void ReloadHeroEngravingData(int level)
        {
            UserData.HeroEngravingInfo = HUSingleton<EquipManager>.Instance.GetHeroEngravingInfoByLevel(level);
            UpdateAttri();
        }

        /// <summary>
        /// 更新英雄的觉醒数据
        /// </summary>
        public void UpdateResonanceData(int level,int rank)
        {
            //首先限制一下升星对应最大突破等级
            if (UserData.Rank <= rank)
            {
                // Rank is only raised and is capped by the star-up MaxRank; e.g. current 3,
                // requested 8, MaxRank 6 gives 6; a requested rank below the current one leaves
                // rank unchanged.
                HeroStarUpCostInfo starUpInfo = HeroManager.Instance.GetStarUpCostInfo(HeroTemplate.Star);
                UserData.Rank = starUpInfo.MaxRank < rank ? starUpInfo.MaxRank : rank;
            }
            //神将没有等级限制
            if (HeroTemplate.Star >= GameConfig.SpeModuleUnlockConfigs.GoddessHeroKeyStar)
            {
                //不用判断是否要上升，直接设定
                UserData.Level = level;
            }
            else
            {
                // Below the star threshold, level is only raised and is capped by the rank-up
                // MaxLevel for the rank just set; e.g. level 40, requested 80, MaxLevel 60 gives
                // 60. At or above the threshold the level is set directly, even if that lowers it.
                HeroRankUpInfo rankInfo = HeroManager.Instance.GetRankUpInfo(UserData.Rank, (int)HeroTemplate.Rarity);
                if (UserData.Level <= level)
                {
                    UserData.Level = rankInfo.MaxLevel < level ? rankInfo.MaxLevel : level;
                }
            }
        }

        public void SetRealRankLevelData()
        {
            // Snapshot of the current rank and level, which disabling resonance copies back.
            UserData.RealRank = UserData.Rank;
            UserData.RealLevel = UserData.Level;
        }

        /// <summary>
        /// 战斗中启用觉醒
        /// </summary>
        public void ReloadResonanceData(int level, int rank, bool isResonance)
        {
            UserData.IsResonance = isResonance;

            // The real values are saved before UpdateResonanceData raises them, so turning
            // resonance off can restore them.
            if (isResonance)
            {
                //如果是启用，需要首先让原级数为真实级数
                SetRealRankLevelData();
                //然后进行突破等级、星级数值上限判断
                UpdateResonanceData(level, rank);
            }
            else
            {
                //解除觉醒时还原实际升星/突破信息
                UserData.Rank = UserData.RealRank;
                UserData.Level = UserData.RealLevel;
            }
            UpdateAttri();
        }

        //TeamPosType的数值和服务器是一样的
        public bool CheckIsInTeam(TeamPosType type)
        {
            // -1 is the position value that means not in a team of that type.
            return GetTeamPosId(type) != -1;
        }

        public int GetTeamPosId(TeamPosType type)
        {
            return UserData.GetTeamPos(type);
        }

        public void SetTeamPosId(TeamPosType type, int value)
        {
            UserData.SetTeamPos(type, value);
        }

        public  int GetSkillPosId(TeamPosType type)
        {
            return UserData.GetSkillPos(type);
        }

        public void SetSkillPosId(TeamPosType type, int newPosId)
        {
            UserData.SetSkillPos(type, newPosId);
        }

        //========================以下是外部 Model 模块接口方法=============================

        public HeroCountryType CountryType
        {
            get { return HeroTemplate.CountryType; }
        }

        public void SetHalo(HaloInfo[] halos)
        {
            _halos = halos;
        }

        //是否是觉醒状态
        public bool IsResonance
        {
            get { return UserData.IsResonance; }
        }

        /// <summary>
        /// 英雄的等级(充分参与计算的数值，当无觉醒状态时等于配置的等级)
        /// </summary>
        public int Level
        {
            get { return UserData.Level; }
        }

        //玩家UID
        public int UserHeroId
        {
            get { return UserData.UserHeroId; }
        }

        public IFightAttrInfo PosHeroFightAttriInfo
        {
            get { return HeroFightAttriInfo; }
        }

        /// <summary>
        /// 穿戴装备(自定义装备或自有装备)
        /// </summary>
        /// <param name="equip"></param>
        public void WearEquip(EquipInfo equip)
        {
            // The piece already in the same slot loses its owner before the new one is placed, and
            // stats are recomputed afterwards.
            EquipInfo oldEquip = GetWearedEquip(equip.EquipTemplate.EquipType);
            if (oldEquip != null)
            {
                oldEquip.SetOwner(null);
            }
            SetWearedEquip(equip.EquipTemplate.EquipType, equip);
            equip.SetOwner(this);

            //战力属性变化
            UpdateAttri();
        }

        /// <summary>
        /// 卸下装备
        /// </summary>
        /// <param name="typePos"></param>
        public void TakeOffEquip(EquipType typePos)
        {
            EquipInfo targetEquip = GetWearedEquip(typePos);
            if (targetEquip != null)
            {
                SetWearedEquip(typePos, null);
                targetEquip.SetOwner(null);
            }

            // Stats are recomputed even when the slot was already empty.
            UpdateAttri();
        }

        public void TakeOffAllEquip()
        {
            // Walks every EquipType value except NONE, clearing each occupied slot and its owner,
            // then recomputes stats once at the end.
            var values = Enum.GetValues(typeof(EquipType));
            foreach (EquipType item in values)
            {
                if (item != EquipType.NONE)
                {
                    EquipInfo targetEquip = GetWearedEquip(item);
                    if (targetEquip != null)
                    {
                        SetWearedEquip(item, null);
                        targetEquip.SetOwner(null);
                    }
                }
            }

            UpdateAttri();
        }

        /// <summary>
        /// 设置英雄锁定状态
        /// </summary>
        public void LockHero(bool lockState)
        {
            UserData.IsLocked = lockState;
        }

        /// <summary>
        /// 获取身上对应部位的装备
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public EquipInfo GetWearedEquip(EquipType type)
        {
            if (type == EquipType.NONE)
            {
                return null;
            }
            // The slot index is the type's numeric value minus one, so a type with value 1 uses
            // EquipArray[0]; NONE has no slot and yields null.
            return UserData.EquipArray[(int)type - 1];
        }

        /// <summary>
        /// 设置指定部位的装备
        /// </summary>
        /// <param name="type"></param>
        private void SetWearedEquip(EquipType type, EquipInfo equip)
        {
            // Same index mapping as GetWearedEquip, without the NONE check.
            UserData.EquipArray[(int)type - 1] = equip;
        }

        public void SetSuitSkill(int skillId)
        {
            // -1 clears the set skill; any other id is resolved through SkillManager.
            if (skillId == -1)
            {
                SuitSkill = null;
                return;
            }
            SuitSkill = SkillManager.Instance.GetSkillInfoTemplate(skillId);
        }

        public void SetTargetSuitId(int targetSuitId)
        {
            UserData.TargetSuitId = targetSuitId;
        }

        /// <summary>
        /// Adapter exposing hero data as IActorOptionData. Each property reads through the hero on
        /// every access, so values follow later changes; positions are those of the ATTACK team.
        /// </summary>
        public class HeroOptionData : IActorOptionData
        {
            public HeroInfo Hero;
           
            public string UserId
            {
                get
                {
                    return Hero.Owner.UserId;
                }
            }
            public string UserName
            {
                get
                {
                    return Hero.Owner.UserName;
                }
            }
            public ISpecialityInfo[] SpecList
            {
                get
                {
                    return Hero.GetFilteredSpecialInfos();
                }
            }
            public HeroCountryType CountryType
            {
                get
                {
                    return Hero.HeroTemplate.CountryType;
                }
            }
            public int UserHeroId
            {
                get
                {
                    return Hero.UserData.UserHeroId;
                }
            }
            public int Level
            {
                get
                {
                    return Hero.UserData.Level;
                }
            }
            public IHaloData[] HaloDatas
            {
                get
                {
                    // Null until SetHalo has been called.
                    return Hero.Halos;
                }
            }
            public int PositionId
            {
                get
                {
                    return Hero.GetTeamPosId(TeamPosType.ATTACK);
                }
            }
            public int SkillPosId
            {
                get
                {
                    return Hero.GetSkillPosId(TeamPosType.ATTACK);
                }
            }
            public ISkillInfo SuitSkill
            {
                get
                {
                    return Hero.SuitSkill;
                }
            }
            public ICheckSign CheckSignData
            {
                get
                {
                    return Hero.CheckSignData;
                }
            }

            /// <summary>
            /// Fixed at -1 for every hero.
            /// </summary>
            public int StartHpPercent => -1;

            public HeroOptionData(HeroInfo hero)
            {
                Hero = hero;
            }
        }
        
        /// <summary>
        /// Keeps one speciality per GroupId, preferring the higher Rarity; on equal rarity the
        /// earlier one stays, and a replaced entry moves to the end. E.g. A(group 1, rarity 2),
        /// B(group 2), C(group 1, rarity 3) gives [B, C].
        /// </summary>
        public ISpecialityInfo[] GetFilteredSpecialInfos()
        {
            List<SpecialityInfo> _specList = new List<SpecialityInfo>();
            for (int i = 0; i < MySpecialityArrary.Length; i++)
            {
                SpecialityInfo nextSpe = MySpecialityArrary[i];
                // Looks for an already-kept speciality of the same group; null means the group is
                // new.
                SpecialityInfo hadSpe = _specList.FindInternal(spe => { return spe.TemplateData.GroupId == nextSpe.TemplateData.GroupId; });
                if (hadSpe != null)
                {
                    if (hadSpe.TemplateData.Rarity < nextSpe.TemplateData.Rarity)
                    {
                        _specList.Remove(hadSpe);
                        _specList.Add(nextSpe);
                    }
                }
                else
                {
                    _specList.Add(nextSpe);
                }
            }
            return _specList.ToArray();
        }
    }
}
