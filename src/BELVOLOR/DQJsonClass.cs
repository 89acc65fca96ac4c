/*
 * Defines the flat record types that configuration rows are read into. Each class is a set of
 * public fields with no logic, and wrapper classes elsewhere copy the fields into typed, read-only
 * objects. For the hero tables, HeroManager turns JSON text into lists of HeroTemplateData,
 * SpecialityData and the level-up, rank-up and star-up rows. It then builds HeroInfoTemplate,
 * SpecialityTemplate and matching info objects from those lists, and InstanceInfo wraps
 * InstanceData the same way. Type, country and rarity codes stay plain ints here and are cast to
 * enums only in the wrappers. Yes/no flags are also stored as ints.
 */
using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Holds the columns every actor row shares; the hero, monster, boss and special boss rows
    /// extend it. HeroInfoTemplate passes the whole hero row to its base class constructor, so
    /// these fields reach the template through that base class rather than through
    /// HeroInfoTemplate's own assignments.
    /// </summary>
    [Serializable]
    public class BaseActorTemplateData
    {
        public int FixConfigId;
        public int BaseConfigId;
        //策划名称
        public string RefName;
        //名称（读配置获取）
        public string NameTag;
        //关联技能组
        public int SkillGroupId;
    }

    /// <summary>
    /// Holds one row per hero id. HeroInfoTemplate copies every field declared here except
    /// RefOrderId, casting MajorType, CountryType and Rarity to their enums.
    /// </summary>
    [Serializable]
    public class HeroTemplateData : BaseActorTemplateData
    {
        public int HeroId;
        public string RefOrderId;
        public int Star;
        public int IconId;
        public string IconPath;
        /// <summary>
        /// HeroInfoTemplate stores this array as the same instance rather than a copy, so editing
        /// its elements after packing also changes the template's PowerMap.
        /// </summary>
        public int[] PowerMap;
        public int StarUpId;
        public int NextHeroId;
        public string TitleTag;
        public string StoryTag;
        /// <summary>
        /// Cast to HeroMajorType. HeroInfoTemplate.AttackType maps the archer, assassin and warrior
        /// values to physical attack and every other value, including unnamed ones, to magic.
        /// </summary>
        public int MajorType;
        public int CountryType;
        public int Rarity;
        /// <summary>
        /// Read as a flag: only the value 1 becomes true in HeroInfoTemplate, while 0, 2 or any
        /// other number becomes false.
        /// </summary>
        public int AvailableInTraining;
    }

    [Serializable]
    public class MonsterTemplateData : BaseActorTemplateData
    {
        public int MonsterId;
    }

    [Serializable]
    public class BossTemplateData : BaseActorTemplateData
    {
        public int BossId;
        public int Star;
        public string IconPath;
        public int MajorType;
        public int CountryType;
    }

    /// <summary>
    /// Carries its own Skills id array alongside the inherited SkillGroupId.
    /// </summary>
    public class SpeBossTemplateData : BaseActorTemplateData
    {
        public int SpeBossId;
        public string IconPath;
        public int[] Skills;
    }

    /// <summary>
    /// HeroManager wraps each of these rows in a SpecialityTemplate and finds them by ID, taking
    /// the first match if IDs repeat. Para1 and Para3 are ints while Para2 and Para4 are floats, so
    /// only the even-numbered parameters keep fractional values.
    /// </summary>
    [Serializable]
    public class SpecialityData
    {
        //配置ID
        public int ID;
        //策划名称
        public string RefName;
        //特性名
        public string NameTag;
        //策划备注
        public string RefDes;
        //特性描述
        public string DesTag;
        //类型
        public int TypeID;
        //参数1
        public int Para1;
        //参数2
        public float Para2;
        //参数3
        public int Para3;
        //参数4
        public float Para4;
        //出现权重
        public int Weight;
        //图标路径
        public string IconPath;
        //品级
        public int Rarity;
        //类型组
        public int GroupId;
    }

    /// <summary>
    /// One stats row per Level and Rank pair. Every stat is an int except BaseAttackTime, which is
    /// the only float.
    /// </summary>
    [Serializable]
    public class ActorAttriLevelData
    {
        public int Level;
        public int Rank;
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
        public float BaseAttackTime;
        public int ExtraAttackSpeed;
    }

    /// <summary>
    /// Holds one float for each stat of ActorAttriLevelData, in the same order from HP to extra
    /// attack speed. The row is keyed by FixConfigId, the same field name BaseActorTemplateData
    /// carries.
    /// </summary>
    [Serializable]
    public class ActorAttriFixData
    {
        public int FixConfigId;
        public string RefName;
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
        public float BaseAtkTimeFix;
        public float ExtraAtkSpdFix;
    }

    /// <summary>
    /// Keyed by ConfigId. Sizes, speeds, ranges and fly height are floats, while the death,
    /// ablation and reborn times are ints.
    /// </summary>
    [Serializable]
    public class ActorBaseConfigData
    {
        public int ConfigId;
        public int ActorType;
        public string RefName;
        public int AttackID;
        public string ShowModelPath;
        public string ModelPath;
        public float Radius;
        public float Speed;
        public float TurnSpeed;
        public float AIRange;
        public float FlyHeight;
        public int DeathTime;
        public int AblationTime;
        public int RebornTime;
        public int AnimGroupID;
        public int BlockCount;
        public string VoicePath;
    }

    /// <summary>
    /// The bonuses are two fixed type/value pairs rather than an array, so a third bonus would need
    /// new fields. Each value is a float read together with the int type code beside it.
    /// </summary>
    [Serializable]
    public class HaloData
    {
        //配置Id
        public int HaloId;
        //标签Id
        public string NameTag;
        //策划名称
        public string RefName;
        //描述
        public string DesTag;
        //描述策划备注
        public string RefDes;
        //图标路径
        public string IconPath;
        //第一种阵营需求
        public int CountryNeed;
        //第二种阵营需求
        public int SecondCountryNeed;
        //相同所需数量
        public int ShadowNeed;
        //加成类型1
        public int BonusType1;
        //加成值1
        public float BonusValue1;
        //加成类型2
        public int BonusType2;
        //加成值2
        public float BonusValue2;
    }

    /// <summary>
    /// NeedMaskAni and IsLocalTuto are ints rather than bools, like the other flags in these rows.
    /// Params is an open int array whose length this class does not fix.
    /// </summary>
    [Serializable]
    public class TutoData
    {
        public int TutoId;
        public int GType;
        public string TextTag;
        public string RefWindowName;
        public string RefBtnPath;
        public int NeedMaskAni;
        public int IsLocalTuto;
        public int TriggerEventId; 
        public int PosType; 
        public int TextYPos; 
        public int[] Params;
        public string AudioPath;
    }
    /// <summary>
    /// Several rows can share a GroupId; DialogId is what tells them apart.
    /// </summary>
    [Serializable]
    public class DialogData
    {
        public int DialogId;
        public int GroupId;
        public string TextTag;
        public string SpeakerTag;
        public string AudioPath;
    }

    /// <summary>
    /// Effects, projectiles, buffs and sounds are referenced through int id arrays, and numeric
    /// values are split between an int array and a float array.
    /// </summary>
    [Serializable]
    public class SkillData
    {
        //技能Id
        public int SkillId;
		//显示等级
        public int DisplayLevel;
        //策划备注
        public string RefName;
        //技能名
        public string LocalNameTag;
        //技能描述
        public string RefDes;
        //描述
        public string LocalDesTag;
        //CD
        public int CD;
        //伤害类型
        public int HurtType;
        //技能伤害比
        public int SkillHurtPercent;
        //动作类型
        public int AnimType;

        public int SkillBehavior;


        public string Script;

        public int ShowDecal;

        public int Duration;
        public int CPTime;
        public int ChannelTime;
        public int FxCPTime;
        public int FaceAngle;
        public int Priority;

        public int[] EffectArray;
        public int HitEffectID;
        public int[] ProjectileArray;
        public int[] BuffArray;
        public int[] SoundArray;
        public int AreaDataID;

        /// <summary>
        /// ValueIntArray and ValueFloatArray are separate arrays, and nothing here ties their
        /// lengths or indexes to each other.
        /// </summary>
        public int[] ValueIntArray;
        public float[] ValueFloatArray;

        public int SkillCost;
        //技能标识
        public string SkillIconName;
        //技能码
        public string SkillCode;
        public int[] ExtraParams;

        //近景镜头表现时机
        public int CloseupTime;
    }

    /// <summary>
    /// AI weighting row keyed by SkillId, the same key SkillData uses. The three weight fields are
    /// int arrays rather than single numbers.
    /// </summary>
    [Serializable]
    public class SkillAIData
    {
        public int SkillId;
        public string RefName;
        public int SkillImpactType;
        public int BaseWeight;
        public int LeastCastWeight;
        public int[] AllyAHSWeight;
        public int[] EnemyAHSWeight;
        public int[] EnemyAASWeight;
    }

    [Serializable]
    public class SkillGroupData
    {
        //Id
        public int SkillGroupId;
        //阶级
        public int Rank;
        //技能
        public int[] Skills;
    }

    /// <summary>
    /// HeroManager keys these rows by Level with Dictionary.Add, so two rows with the same Level
    /// make packing throw. It also builds one of these in code to total costs, leaving Level at 0.
    /// </summary>
    [Serializable]
    public class HeroLevelUpData
    {
        public int Level;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;
    }

    /// <summary>
    /// Looked up by the Rank and Rarity pair, where the first match wins. HeroManager.HaveNextRank
    /// checks Rank alone.
    /// </summary>
    [Serializable]
    public class HeroRankUpData
    {
        public int Rarity;
        public int MaxLevel;
        public int Rank;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;
        public int RebornItemID;
        public int RebornItemNeedValue;
    }

    /// <summary>
    /// Several rows can share a GroupId, and HeroManager.GetHeroStarUpData returns all of them
    /// together. Type is cast to HeroStarUpType.
    /// </summary>
    [Serializable]
    public class HeroStarUpData
    {
        //组Id
        public int GroupId;
        //进阶类型
        public int Type;
        //对应细节Id
        public int DetailId;
        //当前英雄星级
        public int Star;
        //需求数量
        public int NumNeed;
    }

    /// <summary>
    /// Looked up by Star, where the first match wins. GoldCost is a double, unlike the int gold
    /// costs in the level-up and rank-up rows.
    /// </summary>
    [Serializable]
    public class HeroStarUpCostData
    {
        //当前星级
        public int Star;
        //要求最高阶级
        public int MaxRank;
        //需要金钱数量
        public double GoldCost;
        //消耗物品Id
        public int ItemCostId;
        //消耗物品数量
        public int ItemCostNum;
        //是否最高星级
        public int IsMaxStar;
    }

    [Serializable]
    public class EquipTemplateData
    {
        //装备Id
        public int EquipId;
        //头像路径
        public string IconPath;
        //装备星级
        public int EquipStar;
        //装备类型
        public int EquipType;
        //装备文字引用
        public string NameTag;
        //策划备注
        public string RefName;
        //基础属性      
        public int BaseAttriType;
        //基础属性数值
        public int BaseAttriValue;
        //基础属性成长系数
        public int BaseAttriGrowth;
        //套装Id
        public int SuitId;
        //进阶组
        public int StarUpGroupId;
        //下一阶装备Id
        public int NextEquipId;
    }

    /// <summary>
    /// Set bonuses are fixed slots for two, four and six pieces. The two- and four-piece slots are
    /// stat type/value pairs, and the six-piece slot holds a skill id.
    /// </summary>
    [Serializable]
    public class EquipSuitData
    {
        //套装Id
        public int SuitId;
        //名称Tag
        public string SuitNameTag;
        //套装名称策划备注
        public string SuitName;
        //2件套属性
        public int TwoSuitAttriType;
        //2件套属性数值
        public float TwoSuitAttriValue;
        //4件套属性
        public int FourSuitAttriType;
        //4件套属性数值
        public float FourSuitAttriValue;
        //6件套技能
        public int SixSuitSkillId;
        //6件套技能描述Tag
        public string SixSuitDesTag;
        //6件套技能描述策划备注
        public string SixSuitDes;
        //图标路径
        public string IconPath;
    }

    /// <summary>
    /// Five fixed attribute type/value pairs per level, with the values stored as floats.
    /// </summary>
    [Serializable]
    public class HeroEngravingData
    {
        //雕纹等级
        public int Level;
        //属性类型1
        public int AttriType1;
        //属性数值1
        public float AttriValue1;
        //属性类型2
        public int AttriType2;
        //属性数值2
        public float AttriValue2;
        //属性类型3
        public int AttriType3;
        //属性数值3
        public float AttriValue3;
        //属性类型4
        public int AttriType4;
        //属性数值4
        public float AttriValue4;
        //属性类型5
        public int AttriType5;
        //属性数值5
        public float AttriValue5;
    }

    [Serializable]
    public class HeroEngravingCostData
    {
        public int Level;
        //升级消耗金钱
        public int LvlupGold;
        //升级消耗物品
        public int LvlupItem;
    }

    /// <summary>
    /// Three fixed attribute type/value pairs with float values, laid out like the engraving row.
    /// </summary>
    [Serializable]
    public class ArtifactData
    {
        //神器Id
        public int ArtiId;
        //基础神器Id
        public int BaseId;
        //名称Tag
        public string NameTag;
        //等级
        public int Level;
        //图标路径
        public string IconPath;
        //属性1
        public int AttriType1;
        //属性数值1
        public float AttriValue1;
        //属性2
        public int AttriType2;
        //属性数值2
        public float AttriValue2;
        //属性3
        public int AttriType3;
        //属性数值3
        public float AttriValue3;
        //底框路径
        public string FramePath;
        //星级
        public int Star;
    }

    [Serializable]
    public class ArtifactCostData
    {
        //等级
        public int Level;
        //升级金币消耗
        public int LvlupGold;
        //升级物品消耗
        public int LvlupItem;
        //替换金币消耗
        public int ChangeGold;
        //替换物品消耗
        public int ChangeItem;
    }

    [Serializable]
    public class EquipAttriMapData
    {
        //属性类型
        public int AttriType;
        //星级
        public int Star;
        //基础数值
        public int BaseValue;
        //成长数值
        public int GrowValue;
    }

    /// <summary>
    /// Monster ids, monster counts, boss ids and the map position are int arrays. The rewards come
    /// as one set granted per kill and another granted on passing the stage.
    /// </summary>
    [Serializable]
    public class StageData
    {
        //关卡ID
        public int StageId;
        //关卡名字
        public string StageNameTag;
        //关卡策划备注
        public string RefName;
        //关卡怪物
        public int[] PossibleMonsterIds;
        //怪物数量
        public int[] PossibleMonsterNum;
        //怪物等级
        public int MonsterLevel;
        //怪物阶级
        public int MonsterRank;
        //关卡首领
        public int[] BossIds;
        //开场准备时长
        public int PrepareTime;
        //等级限制
        public int LvLimit;
        //首领等级
        public int BossLevel;
        //首领阶级
        public int BossRank;
        //杀怪获得经验
        public int ExpPM;
        //杀怪获得金钱
        public int GoldPM;
        //杀怪获得英雄经验
        public int HeroExpPM;
        //杀怪物品掉落组
        public int DropGroupId;
        //通关获得经验
        public int PassExp;
        //通关获得金钱
        public int PassGold;
        //通关获得英雄经验
        public int PassHeroExp;
        //通关物品掉落组
        public int PassDropGroupId;
        //概率掉落组
        public int MapGroupId;
        //关卡坐标
        public int[] MapPosition;
    }

    [Serializable]
    public class ChapterData
    {
        //章节ID
        public int ChapterID;
        //章节名字
        public string ChapterNameTag;
        //策划备注
        public string RefName;
        //章节开始StageID
        public int StartStageID;
        //章节结束StageID
        public int EndStageID;

    }

    /// <summary>
    /// InstanceInfo copies every field of this row unchanged, and its BossId keeps this same array
    /// instance.
    /// </summary>
    [Serializable]
    public class InstanceData
    {
        /// <summary>
        /// 类型
        /// </summary>
        public int InstanceType;

        /// <summary>
        /// 关卡ID
        /// </summary>
        public int InstanceId;

        /// <summary>
        /// BOSSID
        /// </summary>
        public int[] BossId;

        /// <summary>
        /// BOSS等级
        /// </summary>
        public int BossLevel;

        /// <summary>
        /// BOSS阶级
        /// </summary>
        public int BossRank;

        /// <summary>
        /// 通关奖励1类型
        /// </summary>
        public int RewardType1;

        /// <summary>
        /// 通关奖励1的物品id
        /// </summary>
        public int RewardId1;

        /// <summary>
        /// 通关奖励1的物品数量
        /// </summary>
        public int RewardNum1;
        /// <summary>
        /// 通关奖励2类型
        /// </summary>
        public int RewardType2;

        /// <summary>
        /// 通关奖励2的物品id
        /// </summary>
        public int RewardId2;

        /// <summary>
        /// 通关奖励2的物品数量
        /// </summary>       
        public int RewardNum2;
        /// <summary>
        /// 解锁关卡
        /// </summary>
        public int UnlockStage;
        /// <summary>
        /// 扫荡解锁关卡
        /// </summary>
        public int RushStage;
    }

}
