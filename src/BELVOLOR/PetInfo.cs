/*
 * Models one player-owned pet. It combines a shared template, per-user progress in UserData, a
 * fixed array of halos built from the template, and a talent list rebuilt from server data.
 * Star-dependent values come from CurrentConfig, the PetManager star row for UserData.Star. Name,
 * description, icon, skill and base config read template arrays at CurrentConfig.StageIndex, so
 * UpdateCurrentConfig or UpdateAll must run before them. PetAttri is the sum of the halos unlocked
 * at the current star. Level edits to halos or talents only change stored levels; recomputing
 * attributes is a separate call.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class PetInfo : IPetInfo
    {
        public IPetOwner Owner;
        public PetTemplateInfo Template;
        public PetUserData UserData;
        public PetHaloInfo[] PetHalos;
        public List<PetTalentInfo> PetTalents;
        public PetStarConfigData CurrentConfig;
        /// <summary>
        /// Each per-stage lookup uses CurrentConfig.StageIndex, so the template arrays need an
        /// entry for every stage index the star rows use.
        /// </summary>
        public string LocalName { get { return LocalizationHelper.FormatString(Template.NameTagArray[CurrentConfig.StageIndex]); } }
        public string LocalDes { get { return LocalizationHelper.FormatString(Template.DesTagArray[CurrentConfig.StageIndex]); } }
        public string IconName { get { return Template.IconNameArray[CurrentConfig.StageIndex]; } }
        public bool IsActived
        {
            get { return UserData.Star > 0; }
        }
        public bool IsMaxStar
        {
            // PetMaxStar is the star-row count minus one, so with six star rows a pet at star 5
            // counts as max.
            get { return UserData.Star == HUSingleton<PetManager>.Instance.PetMaxStar; }
        }
        public SkillInfoTemplate ActiveSkillInfo { get { return HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(Template.SkillIdArray[CurrentConfig.StageIndex]); } }
        public IBaseActorConfig BaseConfig { get { return Template.BaseConfigInfoArray[CurrentConfig.StageIndex]; } }
        
        public FightAttri PetAttri { get; private set; }

        /// <summary>
        /// ToArray builds a new array on each read, so edits to the returned array do not reach
        /// PetTalents.
        /// </summary>
        public IPetTalent[] TalentData { get { return PetTalents.ToArray(); } }
        public ISkillInfo ActiveSkill { get { return ActiveSkillInfo; } }
        public int TamerLevel { get { return Owner.TamerLevel; } }
        public int SkillTriggerEnery { get { return Template.TriggerSkillEnery; } }
        public string OwnerUserId
        {
            get { return Owner.UId; }
        }
        
        public PetInfo(PetTemplateInfo template, IPetOwner owner)
        {
            Template = template;
            Owner = owner;
            UserData = new PetUserData();
            //初始化光环数据
            PetHalos = new PetHaloInfo[Template.HaloIdArray.Length];
            // One halo per template halo id, each built by PetManager with this pet as owner and
            // given its attributes at once; these updates run before PetTalents and PetAttri are
            // assigned below.
            for (int i = 0; i < PetHalos.Length; i++)
            {
                PetHalos[i] = HUSingleton<PetManager>.Instance.GetInitPetHalo(Template.HaloIdArray[i], this);
                PetHalos[i].UpdateAttri();
            }
            PetTalents = new List<PetTalentInfo>();
            PetAttri = new FightAttri();

        }

        public void UpdateHaloLevel(int newHaloLevel, int index)
        {
            // Only the stored level changes; PetAttri keeps the old halo values until UpdateAttri
            // or UpdateAll runs. index must lie inside PetHalos.
            PetHalos[index].UserData.Level = newHaloLevel;
        }

        public void UpdateTalentLevel(int newTalentLevel,int talentUId)
        {
            PetTalentInfo talent = PetTalents.FindInternal(t => t.UserData.UId == talentUId);
            // Nothing changes when the lookup finds no talent with that UId.
            if (talent != null)
            {
                talent.UserData.Level = newTalentLevel;
            }
        }

        public void ResetTalents(Google.Protobuf.Collections.RepeatedField<Gamelogic.PetTalentData> talentData)
        {
            // Replaces every talent with the server list, in its order, taking each entry's level
            // and its SelfTalentId as the UId.
            PetTalents.Clear();
            for (int i = 0; i < talentData.Count; i++)
            {
                PetTalentTemplateInfo talentTemplate = HUSingleton<PetManager>.Instance.GetPetTalentTemplate(talentData[i].TalentBaseId);
                MMLogger.Log("天赋ID为" + talentData[i].TalentBaseId);
                PetTalentInfo talent = new PetTalentInfo(talentTemplate, this);
                talent.UserData.Level = talentData[i].Level;
                talent.UserData.UId = talentData[i].SelfTalentId;
                PetTalents.Add(talent);
            }
        }

        public PetTalentInfo GetTalentByUId(int talentUId)
        {
            return PetTalents.FindInternal(t => t.UserData.UId == talentUId);
        }

        public void UpdateAttri()
        {
            PetStarConfigData config = HUSingleton<PetManager>.Instance.GetStarConfig(UserData.Star);
            // Uses the star row's HaloNum without storing the row in CurrentConfig; UpdateAll does
            // both.
            UpdateAttri(config.HaloNum);
        }

        public void UpdateAttri(int maxHaloNum)
        {
            PetAttri.Reset();
            // Sums at most HaloNum halos from the front: with HaloNum 2 and three halos, halos 0
            // and 1 count and halo 2 adds nothing.
            for (int i = 0; i < maxHaloNum && i < PetHalos.Length; i++)
            {
                PetHalos[i].UpdateAttri();
                PetAttri += PetHalos[i].AttriData;
            }
        }

        public void UpdateCurrentConfig()
        {
            CurrentConfig = HUSingleton<PetManager>.Instance.GetStarConfig(UserData.Star);
        }

        public void UpdateAll()
        {
            UpdateCurrentConfig();
            UpdateAttri(CurrentConfig.HaloNum);
        }
    }
}
