/*
 * Adapts a recorded hero to the fight interfaces IActorInfo, IHaloActor and ITeamPosHero. The
 * constructor creates the CheckSign and option data, both tied back to this actor. LoadReplayData
 * then fills in the template, attributes, skills, header info, specialities and power from a
 * ReplayUserHeroInfo. Most interface members forward to ReplayOptionData or ReplayAttriInfo, so
 * they hold meaningful values only after LoadReplayData. The team position members ignore
 * TeamPosType, so a replay actor has one position for every team type.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;




namespace BELVOLOR
{
    public class ReplayActorInfo : IActorInfo,IHaloActor,ITeamPosHero
    {
        public HeroInfoTemplate HeroTemplate { get; protected set;}
        public ReplayActorAttriInfo ReplayAttriInfo { get; protected set; }
        public SkillInfoTemplate[] SkillArray { get; protected set;}
        public SkillInfoTemplate NormalAttack { get; protected set; }
        public ReplayActorOptionData ReplayOptionData { get; protected set; }
        public SkillInfoTemplate ManualCastSkill { get; private set; }


        public CheckSign CheckSignData { get; private set; }

        public IFightAttrInfo AttriInfo
        {
            get { return ReplayAttriInfo; }
        }

        public IBaseActorConfig BaseConfig
        {
            get { return  HeroTemplate.BaseConfigInfo; }
        }

        public ISkillInfo[] SkillList
        {
            get { return SkillArray; }
        }

        public ISkillInfo NormalAtk
        {
            get { return this.NormalAttack; }
        }

        public IActorOptionData OptionData
        {
            get { return ReplayOptionData; }
        }



        /// <summary>
        /// These objects are created here and not in LoadReplayData. LoadReplayData calls
        /// CheckSignData.UpdateSign, and the attribute constructor calls SetSuitSkill, which writes
        /// to ReplayOptionData.
        /// </summary>
        public ReplayActorInfo()
        {
            CheckSignData = new CheckSign(this);
            ReplayOptionData = new ReplayActorOptionData(this);
        }



        //Begin IHaloActor
        public HeroCountryType CountryType
        {
            // The country type is read from option data, where LoadReplayData copies it from the
            // template.
            get { return OptionData.CountryType; }

        }

        /// <summary>
        /// Called through IHaloActor, for example by HaloManager when a team is read. It replaces
        /// any halos stored before.
        /// </summary>
        public void SetHalo(HaloInfo[] halos)
        {
            ReplayOptionData.HaloDatas = halos;
        }
        //End IHaloActor

        public bool IsResonance
        {
            get
            {
                // A replay actor never reports resonance.
                return false;
            }
        }


        public void LoadReplayData(Gamelogic.ReplayUserHeroInfo replayHeroData,string userId,Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> techData = null, string userName=null)
        {
            // The template must be set first, because the attribute constructor reads
            // Owner.HeroTemplate for its guild tech checks.
            HeroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(replayHeroData.HeroBaseID);
            ActorBaseAttriInfo tempBaseAttri = new ActorBaseAttriInfo();
            // Base attributes are taken from the template at the recorded level and rank and are
            // passed on for the percent bonuses.
            tempBaseAttri.RefreshAttri(HeroTemplate, replayHeroData.Level,replayHeroData.Rank);//信息缓存获取属性
            ReplayAttriInfo = new ReplayActorAttriInfo(replayHeroData.AttriData, techData, replayHeroData.EquipBaseId,replayHeroData.ArtifactID,replayHeroData.MarkingLevel,tempBaseAttri, this);
            CheckSignData.UpdateSign();


            this.NormalAttack = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(HeroTemplate.BaseConfigInfo.AttackID);
            // The skill set depends on the recorded rank.
            int[] ids = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(this.HeroTemplate.SkillGroupId).GetSkillArray(replayHeroData.Rank);
            SkillArray = new SkillInfoTemplate[ids.Length];
            for (int i = 0; i < ids.Length; ++i)
            {
                SkillArray[i] = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(ids[i]);
                // Bit 8 (value 256) marks a manual skill. If several skills have it, the last one
                // wins. If none has it, ManualCastSkill keeps its earlier value.
                if ((SkillArray[i].SkillBehavior & (1 << 8)) != 0)//手动技能
                    ManualCastSkill = SkillArray[i];
            }


            //设置HeroActorInfo头部信息
            ReplayOptionData.UserId = userId;
            ReplayOptionData.UserName = userName;
            ReplayOptionData.Level = replayHeroData.Level;
            ReplayOptionData.CountryType = HeroTemplate.CountryType;
            ReplayOptionData.UserHeroId = replayHeroData.UserHeroID;
            ReplayOptionData.PositionId = replayHeroData.PositionId;
            ReplayOptionData.SkillPosId = replayHeroData.SkillPosId;

            // Traits are deduplicated by GroupId, keeping the one with the higher Rarity. Example:
            // group 5 at rarity 2 followed by group 5 at rarity 3 keeps the rarity 3 trait, while
            // equal rarities keep the first.
            List<SpecialityInfo> specInfos = new List<SpecialityInfo>();
            for (int i = 0; i < replayHeroData.TraitList.Count; i++)
            {
                SpecialityTemplate nextSpe=MMLib.HUSingleton<HeroManager>.Instance.GetTemplateSpecData(replayHeroData.TraitList[i]);

                SpecialityInfo old = specInfos.FindInternal((SpecialityInfo spe) => { return spe.TemplateData.GroupId == nextSpe.GroupId; });
                if (old == null)
                {
                    specInfos.Add(MMLib.HUSingleton<HeroManager>.Instance.GetNewSpecInstance(nextSpe, null));
                }
                else
                {
                    if (old.TemplateData.Rarity < nextSpe.Rarity)
                    {
                        specInfos.Remove(old);
                        specInfos.Add(MMLib.HUSingleton<HeroManager>.Instance.GetNewSpecInstance(nextSpe, null));
                    }

                }
            }
            ReplayOptionData.SpecList = specInfos.ToArray();
            // Power is computed last, from the finished attribute info.
            Power = HUSingleton<CommonConfig>.Instance.GetPower(ReplayAttriInfo);
        }


        /// <summary>
        /// 特技皆被动，外部设定
        /// </summary>
        /// <param name="skillId"></param>
        public void SetSuitSkill(int skillId)
        {
            // Any id at or below 0 clears the set skill. The attribute constructor passes -1 to
            // reset it before reading the sets.
            if(skillId<=0)
            {
                ReplayOptionData.SuitSkill = null;
                return;
            }

            ReplayOptionData.SuitSkill = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillId);
            
        }
        public int Level
        {
            get { return ReplayOptionData.Level; }
        }




        public int Power { get; private set; }

        //Begin  ITeamPosHero
        public int UserHeroId {
            get { return ReplayOptionData.UserHeroId; }
        }

        public global::IFightAttrInfo PosHeroFightAttriInfo
        {
            get { return ReplayAttriInfo; }
        }

      

        /// <summary>
        /// The team type is ignored, and every type gets the same stored position.
        /// </summary>
        public int GetTeamPosId(TeamPosType type)
        {
            return ReplayOptionData.PositionId;
        }

        public void SetTeamPosId(TeamPosType type, int value)
        {
            ReplayOptionData.PositionId = value;
        }

        public int GetSkillPosId(TeamPosType type)
        {
            return ReplayOptionData.SkillPosId;
        }


        public void SetSkillPosId(TeamPosType type, int newPosId)
        {
            ReplayOptionData.SkillPosId = newPosId;
        }

        /// <summary>
        /// A position of -1 means the hero is not in the team, whatever the team type is.
        /// </summary>
        public bool CheckIsInTeam(TeamPosType type)
        {
            return ReplayOptionData.PositionId != -1;
        }
       
        //End  ITeamPosHero


        #region actorOptionData
        public class ReplayActorOptionData : IActorOptionData
        {
            public string UserId{ get ;set ; }
            public string UserName { get; set; }
            public HeroCountryType CountryType{ get; set; }
            public int UserHeroId { get; set; }
            public ISpecialityInfo[] SpecList{ get ;set ;}
            public int Level{ get ;set ;}
            public IHaloData[] HaloDatas{ get ;set ;}
            public int PositionId{ get ;set ;}
            public int SkillPosId{ get ;set ;}
            public ISkillInfo SuitSkill{ get ;set ;}

            /// <summary>
            /// This forwards to the owning actor's CheckSign, so both share one instance.
            /// </summary>
            public ICheckSign CheckSignData
            {
                get { return ReplayActor.CheckSignData; }
            }

            public int StartHpPercent
            {
	            // Always -1 for replay actors.
	            get { return -1; }
            }


            public ReplayActorInfo ReplayActor;
            public ReplayActorOptionData(ReplayActorInfo replayActor)
            {
                ReplayActor = replayActor;
            }
           
        } 
        #endregion



    }
}
