/*
 * Plain record classes, each holding one row of game configuration as public fields with no logic
 * and no checks. Nothing here sets a default, so every int and float starts at 0 and every string
 * or array at null until some other code assigns it. The types do not refer to one another. Of the
 * code in view, only ModuleUnlockInfo reads one of them: it copies a ModuleUnlockMapData and turns
 * its ModuleId into an enum. About half of the types carry [Serializable] and the rest do not.
 */
using System;

namespace BELVOLOR
{
    /// <summary>
    /// [Serializable] lets serializers that need the mark include this type, such as Unity's own
    /// field serializer and BinaryFormatter, and those serializers pick up its public fields.
    /// </summary>
    [Serializable]
    public class StageRewardData
    {
        /// <summary>
        /// Nothing in the type makes GroupId unique, so many rows may carry the same value.
        /// </summary>
        public int GroupId;
        public int Type;
        public int TypeDetailId;
        public int Num;
        /// <summary>
        /// Weight is a plain int with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        public int Weight;
    }

    [Serializable]
    public class ItemData
    {
        public int ItemId;
        public string IconPath;
        public string IconPathWithoutBg;
        public int ItemLevel;
        public string RefName;
        /// <summary>
        /// Tag strings and Ref strings are kept as separate fields, and the type does not link them
        /// in any way.
        /// </summary>
        public string NameTag;
        public string RefDes;
        public string DesTag;
        public string SourceTag;
        public int GainResTagId;
        public int NextPage;
    }

    [Serializable]
    public class HeroFragData
    {
        public int Id;
        public string NameTag;
        public string RefName;
        public int ComposeType;
        public int ComposeId;
        public string DesTag;
        public string RefDes;
        public string IconPath;
        public int FragCount;
        public int Star;
        public int Country;
    }

    [Serializable]
    public class AttriPowerMapData
    {
        /// <summary>
        /// One row pairs a single attribute type with one Power value; the attribute type is kept
        /// as a raw int, not as an enum.
        /// </summary>
        public int AttriType;
        public int Power;
    }

    [Serializable]
    public class ModuleUnlockMapData
    {
        /// <summary>
        /// The ModuleUnlockInfo constructor reads this type: it copies all five fields and casts
        /// ModuleId to ModuleUnlockType.
        /// </summary>
        public int ModuleId;
        public string NameTag;
        public string ModuleName;
        public int UnlockLevel;
        public int UnlockStage;
    }

    [Serializable]
    public class UserExpData
    {
        public int CurLevel;
        /// <summary>
        /// ExpNeed is a float while CurLevel is an int, so a fractional amount is kept when loaded.
        /// </summary>
        public float ExpNeed;
    }

    [Serializable]
    public class ForbiddenNameData
    {
        public int ID;
        public string Name;
    }

    [Serializable]
    public class RandomNameData
    {
        public int ID;
        public string Name;
        public int Type;
    }

    [Serializable]
    public class EmotionData
    {
        public string EmoText;
        public string PrefebName;
        public int Height;
        public int Width;
    }

    [Serializable]
    public class GuildTechData
    {
        public int TechUId;
        public int TechLineID;
        public int OrderId;
        public string Des;
        public int TechType;
        /// <summary>
        /// TechType and TechTypeEnum are two independent ints, and the type does not keep them in
        /// agreement.
        /// </summary>
        public int TechTypeEnum;
        public int EffectId;
    }

    [Serializable]
    public class GuildTechCostData
    {
        public int OrderId;
        public int Level;
        public int TechGold;
        public int TechCoin;
    }

    [Serializable]
    public class GuildTechEffectData
    {
        public int ID;
        public string EffectDes;
        public int EffectID;
        /// <summary>
        /// Value is a float, unlike the int ids around it.
        /// </summary>
        public float Value;
    }

    [Serializable]
    public class GuildTechMaxLevelData
    {
        public int TypeID;
        public int MaxLevel;
    }

    [Serializable]
    public class GuildBattleFightRewardData
    {
        public int UID;
        public int IsWin;
        /// <summary>
        /// Rewards are spread over numbered Type/ID/Value fields rather than an array, so one row
        /// holds exactly two reward slots, and an unused slot stays 0.
        /// </summary>
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;
    }

    [Serializable]
    public class GuildBattleRoundRewardData
    {
        public int UID;
        public int RankEnum;
        /// <summary>
        /// This row has three numbered Type/ID/Value slots, one more than the fight, season and
        /// boss reward rows.
        /// </summary>
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;
        public int RewardType3;
        public int RewardID3;
        public int RewardValue3;
    }

    [Serializable]
    public class GuildBattleSeasonRewardData
    {
        public int UID;
        public int RankEnum;
        public int BattleType;
        /// <summary>
        /// OrderUp and OrderBottom are two independent ints, and the type does not check that one
        /// is above the other.
        /// </summary>
        public int OrderUp;
        public int OrderBottom;
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;
    }

    [Serializable]
    public class GuildBossRewardData
    {
        public int UID;
        public int BossID;
        /// <summary>
        /// OrderUp and OrderBottom are unchecked here too, as in GuildBattleSeasonRewardData.
        /// </summary>
        public int OrderUp;
        public int OrderBottom;
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;
    }

    [Serializable]
    public class GuildBossData
    {
        public int GBossId;
        public int SpeBossId;
        public int BossLevel;
        public int BossRank;
    }

    /// <summary>
    /// This class and those after it carry no [Serializable] mark, except most fortress types and
    /// the mine types. Serializers that need the mark, such as Unity's field serializer and
    /// BinaryFormatter, skip them.
    /// </summary>
    public class AdvGridData
    {
        public int GridUId;
        public int Type;
        public int EventId;

        public string GridIconPath;
        public string GridImagePath;
    }

    public class AdvEventData
    {
        public int EventId;

        public string MainTextTag;
        public string ConBtnTag;
    }

    public class AdvResultData
    {
        public int ResultId;
        public int ResultType;

        /// <summary>
        /// Param has no fixed length and stays null unless assigned, so code that indexes it must
        /// check both null and length.
        /// </summary>
        public int[] Param;

        public string DesTag;
    }

    public class AdvGridRewardMapData
    {
        public int FloorGroupId;
        public int GridId;

        public int RewardPool;
        public int Cost;
    }

    public class LocalActivityMapData
    {
        public int UId;
        public int ActivityType;

        public string TitleImage;
        public string BannerImage;
        public int ColorStyle;
        public string MainDes;
        public string ExtraShowBg;
        public string ActivityName;
    }

    public class HeadFrameData
    {
        public int FrameId;
        public string IconPath;
        public string GainPathTag;
        /// <summary>
        /// Channels, like the other int[] fields in this file, may be null or empty, and the type
        /// does not tell the two apart.
        /// </summary>
        public int[] Channels;
    }

    public class EquipLevelUpCostData
    {
        public int Level;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;
    }

    public class EquipStarDefinedData
    {
        public int EquipStar;
        public int MeltenItemNum;
        public int MaxLevel;
    }

    public class EquipStarUpData
    {
        public int GroupId;
        public int Type;
        public int DetailId;
        public int Star;
        public int NumNeed;
    }

    public class EquipWashLockData
    {
        /// <summary>
        /// Each row pairs one LockNum with one Cost; the type does not check that LockNum values
        /// are unique or in order.
        /// </summary>
        public int LockNum;
        public int Cost;
    }

    public class EquipWashData
    {
        public int EquipStar;
        public int ItemCost;
    }

    public class EquipHeroLevelLimitData
    {
        public int HeroRank;
        public int AllowedMaxEquipStar;
    }

    public class EquipStarUpCostData
    {
        public int EquipStar;
        public int GoldCost;
        public int MeltenItemNum;
    }

    public class ItemSoundEffectData
    {
        public int ItemLevel;
        public string SoundPath;
    }

    public class HeroSoundEffectData
    {
        public int Star;
        public string SoundPath;
    }

    public class CommonSoundEffectData
    {
        public int SEType;
        public string SoundPath;
    }

    public class EquipBoxData
    {
        public int EquipBoxId;
        public string NameTag;
        public string DesTag;
        public int Star;
        public int SuitId;
        public string IconPath;
    }

    public class HangUpBoxData
    {
        public int BoxId;
        public string NameTag;
        public string RefName;
        public string DesTag;
        public string RefDes;
        public string IconPath;

        public int HangUpTime;
        public int RewardTypeEnum;
    }

    public class GameResGainData
    {
        public int MajorType;
        public int ContentId;

        public string MajorNameTag;
        public string ContentTag;

        public int JumpKey;
    }

    public class KanBanData
    {
        public int Id;
        public string IconPath;
        public string TexturePath;
        public int TypeId;
        public string DesTag;
    }

    [Serializable]
    public class FortressNodeData
    {
        public int NodeId;
        public int NodeType;
        public string IconPath;
        public string HighlightIconPath;
        /// <summary>
        /// ParentIds may hold any number of ids, and nothing here checks that they match an
        /// existing NodeId.
        /// </summary>
        public int[] ParentIds;
    }

    /// <summary>
    /// FortressMapData has no [Serializable] mark, unlike the fortress types around it, so it is
    /// left out of serializers that need one.
    /// </summary>
    public class FortressMapData
    {
        public int MapId;
        public string NodeDataPath;
        public string PrefabPath;
    }

    [Serializable]
    public class FortressEventData
    {
        public int EventId;
        /// <summary>
        /// OptionList holds plain int ids; nothing here links them to
        /// FortressEventOptionData.OptionId.
        /// </summary>
        public int[] OptionList;
        public string RefName;
        public string TexturePath;
        public string DesKey;
        public string NameKey;
    }

    [Serializable]
    public class FortressEventOptionData
    {
        public int OptionId;
        public int OptionType;
        public int OptionNeedNum;
        public int OperationId;
        public string RefDes;
        public string DesKey;
        public int[] ResultGroup;
    }

    [Serializable]
    public class FortressRelicData
    {
        public int RelicID;
        public string RelicIconName;
        /// <summary>
        /// Client and server bonuses are kept as two separate type-and-params pairs, so the same
        /// relic can hold different values for each.
        /// </summary>
        public int ClientBonusType;
        public int[] ClientBonusParams;
        public int ServerBonusType;
        public int[] ServerBonusParams;
        public string RelicNameKey;
        public string RelicDesKey;
    }

    [Serializable]
    public class FortressItemData
    {
        public int ItemID;
        public string ItemIconName;
        public int ClientEffectType;
        public int ClientEffectId;
        public string ItemNameKey;
        public string ItemDesKey;
    }

    [Serializable]
    public class FortressAttriBonusData
    {
        public int AttriBonusId;
        public int BonusAttriType;
        public float BonusAttriValue;
        public int LimitCountry;
        public int LimitMajor;
    }

    [Serializable]
    public class FortressResultData
    {
        public int ResultUTag;
        public string ResultDesTag;
    }

    public class PetTemplateData
    {
        public int BaseId;

        /// <summary>
        /// The three id arrays are independent, and nothing ties their lengths together.
        /// </summary>
        public int[] SkillIdArray;
        public int[] HaloIdArray;
        public int[] BaseConfigIdArray;

        /// <summary>
        /// Despite their names, NameTagArray, DesTagArray and IconNameArray are each a single
        /// string, not an array.
        /// </summary>
        public string NameTagArray;
        public string DesTagArray;
        public string IconNameArray;

        public int TriggerSkillEnery;
    }

    public class PetHaloTemplateData
    {
        public int BaseId;
        public int HaloIndex;
        public string IconPath;
        public int AttriFixId;
        public string NameTag;
    }

    public class PetHaloLevelAttriData
    {
        public int Level;
        public int Index;

        /// <summary>
        /// These are eleven integer stats for one Level and Index pair; PetHaloAttriFixData has one
        /// float for each of them, in the same order.
        /// </summary>
        public int HP;
        public int PhyAttack;
        public int MagAttack;
        public int Armour;
        public int MagicRes;
        public int Hit;
        public int Dodge;
        public int Critical;
        public int AntiCritical;
        public int CriticalRate;
        public int ExtraAttackSpeed;
    }

    public class PetHaloAttriFixData
    {
        public int FixConfigId;

        /// <summary>
        /// Each float lines up with the matching stat of PetHaloLevelAttriData, from HP to HPFix
        /// through ExtraAttackSpeed to ExtraAtkSpdFix.
        /// </summary>
        public float HPFix;
        public float PhyAtkFix;
        public float MagAtkFix;
        public float ArmourFix;
        public float MagResFix;
        public float HitFix;
        public float DodgeFix;
        public float CriticalFix;
        public float AntiCriFix;
        public float CriRateFix;
        public float ExtraAtkSpdFix;
    }

    public class PetStarConfigData
    {
        public int PetStar;
        public int HaloNum;
        public int TalentNum;
        public int StageIndex;
    }

    public class PetTalentTemplateData
    {
        public int BaseId;
        public int SkillId;
        public int FormulaType;
        public string NameTag;
        public string IconPath;
    }

    public class PetFragData
    {
        public int BaseId;
        public string IconPath;
        public string NameTag;
        public string DesTag;
    }

    public class PetBoxData
    {
        public int PetBoxId;
        public string NameTag;
        public string DesTag;
        public string IconPath;
    }

    public class PetStarUpData
    {
        public int Star;
        public int StarRank;
        public int ConsumeAmount;
    }

    public class PetCommonUpData
    {
        public int Level;
        public int Gold;
        public int ConsumeItemId;
        public int ConsumeAmount;
    }

    public class PetTalentWashData
    {
        public int Gold;
        public int ConsumeItemId;
        public int ConsumeAmount;
    }

    public class HorseRaceLampTemplateData
    {
        public int LampType;
        public int DisplayPriority;
        public int LoopTimes;
        /// <summary>
        /// Param is a float, unlike the integer fields around it.
        /// </summary>
        public float Param;
        public string StringKey;
    }

    public class PrivilegeBadgeItemData
    {
        public int PbItemId;
        public int IndexTag;
        public int TargetValue;
        public int PbBaseBonusType;
        public int PbBaseBonusValue;
        public int ExtraBonusType;
        public string TargetDesKey;
        public string BonusDesKey;
        public string NameKey;
        public string SpineAniName;
    }

    public class PrivilegeBadgeData
    {
        public int PbId;
        public string IconPath;
        public string SmallIconPath;
        /// <summary>
        /// ItemGroup holds plain int ids; nothing here links them to
        /// PrivilegeBadgeItemData.PbItemId.
        /// </summary>
        public int[] ItemGroup;
    }

    public class HeroStarDisplayConfigData
    {
        public int HeroStar;
        public int DisplayStar;
        public string DisplayImagePath;
        public int ImageLength;
    }

    [Serializable]
    public class MineInfoData
    {
        public int Id;
        public string IconPath;
        public string NameTag;
    }

    [Serializable]
    public class MineLevelUpData
    {
        public int PitId;
        public int Level;
        public int ConsumeDetailId;
        public int ConsumeAmount;
        public int IncomeAmount;
    }

    [Serializable]
    public class MineEventData
    {
        public int EventType;
        public string EventNameTag;
    }

    public class GoddessLevelUpData
    {
        public int levelLimit;
        public int ConsumeGold;
        public int ConsumeDetailID;
        public int ConsumeAmount;
        public int StarNumNeed;
    }
}
