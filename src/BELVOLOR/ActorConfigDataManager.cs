/*
 * Turns actor tables loaded from JSON text assets into lookup objects and derives an actor's
 * combat stats from them. ActorConfigDataManager reads three raw lists in LoadLocalData.
 * PackingData then wraps the level rows and fix rows in ActorLevelAttriInfo and ActorAttriFixInfo
 * copies, while base config rows stay raw and are searched directly.
 * ActorBaseAttriInfo.RefreshAttri finds the level/rank row and the template's fix row through the
 * singleton and multiplies each stat by its factor. Calls must go LoadLocalData, then PackingData,
 * before any level or fix lookup; until then those lookups find nothing and log an error.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Holds an actor's system-level combat stats, which only RefreshAttri fills. The setters are
    /// protected, so other code can read the stats but only this class or a subclass writes them.
    /// </summary>
    public class ActorBaseAttriInfo : IFightAttrInfo
    {
        public float BaseAttackTime { get; protected set; }
        public int ExtraAttackSpeed { get; protected set; }

        public int SysMaxHP { get; protected set; }
        public int SysPhyAttack { get; protected set; }
        public int SysMagicAttack { get; protected set; }
        public int SysArmour { get; protected set; }
        public int SysMagicResist { get; protected set; }
        public int SysHitValue { get; protected set; }
        public int SysDodgeValue { get; protected set; }
        public int SysCritValue { get; protected set; }
        public int SysAntiCritValue { get; protected set; }
        public int SysCritHurtValue { get; protected set; }

        /// <summary>
        /// Every stat is the level row value times the matching fix factor. The integer stats are
        /// truncated toward zero by the cast: HP 1000 with HPFix 1.25 gives 1250, and HP 1000 with
        /// HPFix 0.333 gives 333. BaseAttackTime stays a float product. Both rows must exist,
        /// because the getters return null on a miss and the fields are read here without a check.
        /// IsValidLevelAndRank can test the level and rank pair beforehand.
        /// </summary>
        public virtual void RefreshAttri(BaseActorInfoTemplate baseTemplate, int level, int rank)
        {
            var levelInfo = HUSingleton<ActorConfigDataManager>.Instance.GetAttriLevelInfo(level, rank);
            var fixInfo = HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(baseTemplate.FixConfigId);
            BaseAttackTime = levelInfo.BaseAttackTime * fixInfo.BaseAtkTimeFix;
            ExtraAttackSpeed = (int) (levelInfo.ExtraAttackSpeed * fixInfo.ExtraAtkSpdFix);

            SysMaxHP = (int)(levelInfo.HP * fixInfo.HPFix);
            SysPhyAttack = (int)(levelInfo.PhyAttack * fixInfo.PhyAtkFix);
            SysMagicAttack = (int)(levelInfo.MagAttack * fixInfo.MagAtkFix);
            SysArmour = (int)(levelInfo.Armour * fixInfo.ArmourFix);
            SysMagicResist = (int)(levelInfo.MagicRes * fixInfo.MagResFix);
            SysHitValue = (int)(levelInfo.Hit * fixInfo.HitFix);
            SysDodgeValue = (int)(levelInfo.Dodge * fixInfo.DodgeFix);
            SysCritValue = (int)(levelInfo.Critical * fixInfo.CriticalFix);
            SysAntiCritValue = (int)(levelInfo.AntiCritical * fixInfo.AntiCriFix);
            SysCritHurtValue = (int)(levelInfo.CriticalRate * fixInfo.CriRateFix);
        }
    }

    /// <summary>
    /// Snapshot of one ActorBaseConfigData row, set once in the constructor. The integer actor type
    /// is cast to EActorType, and the animation group ID is resolved to an array of templates.
    /// </summary>
    public class ActorBaseConfigInfo : IBaseActorConfig
    {
        public int ConfigId { get; private set; }
        public EActorType ActorType { get; private set; }
        public int AttackID { get; private set; }
        public string RefName { get; private set; }
        public string ShowModelPath { get; private set; }
        public string ModelPath { get; private set; }
        public float Radius { get; private set; }
        public float Speed { get; private set; }
        public float TurnSpeed { get; private set; }
        public float AIRange { get; private set; }
        public float FlyHeight { get; private set; }
        public int DeathTime { get; private set; }
        public int AblationTime { get; private set; }
        public int RebornTime { get; private set; }
        public AnimInfoTemplate[] AnimInfoArray { get; private set; }
        public int BlockCount { get; private set; }
        public string VoicePath { get; private set; }

        public ActorBaseConfigInfo(ActorBaseConfigData bData)
        {
            ConfigId = bData.ConfigId;
            ActorType = (EActorType)bData.ActorType;
            RefName = bData.RefName;
            AttackID = bData.AttackID;
            ShowModelPath = bData.ShowModelPath;
            ModelPath = bData.ModelPath;
            Radius = bData.Radius;
            Speed = bData.Speed;
            TurnSpeed = bData.TurnSpeed;
            AIRange = bData.AIRange;
            FlyHeight = bData.FlyHeight;
            DeathTime = bData.DeathTime;
            AblationTime = bData.AblationTime;
            RebornTime = bData.RebornTime;
            BlockCount = bData.BlockCount;
            // AnimDataProvider must already hold its data when this constructor runs, since the
            // array is fetched only here.
            AnimInfoArray = HUSingleton<AnimDataProvider>.Instance.GetConfigsByGroupID(bData.AnimGroupID);
            VoicePath = bData.VoicePath;
        }
    }

    /// <summary>
    /// Field-for-field copy of one ActorAttriLevelData row; a row is identified by its Level and
    /// Rank pair, not by Level alone.
    /// </summary>
    public class ActorLevelAttriInfo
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

        public ActorLevelAttriInfo(ActorAttriLevelData data)
        {
            Level = data.Level;
            Rank = data.Rank;
            HP = data.HP;
            PhyAttack = data.PhyAttack;
            MagAttack = data.MagAttack;
            Armour = data.Armour;
            MagicRes = data.MagicRes;
            Hit = data.Hit;
            Dodge = data.Dodge;
            Critical = data.Critical;
            AntiCritical = data.AntiCritical;
            CriticalRate = data.CriticalRate;
            BaseAttackTime = data.BaseAttackTime;
            ExtraAttackSpeed = data.ExtraAttackSpeed;
        }
    }

    /// <summary>
    /// Field-for-field copy of one ActorAttriFixData row, keyed by FixConfigId; each float is a
    /// multiplier that RefreshAttri applies to the matching level stat.
    /// </summary>
    public class ActorAttriFixInfo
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

        public ActorAttriFixInfo(ActorAttriFixData data)
        {
            FixConfigId = data.FixConfigId;
            RefName = data.RefName;
            HPFix = data.HPFix;
            PhyAtkFix = data.PhyAtkFix;
            MagAtkFix = data.MagAtkFix;
            ArmourFix = data.ArmourFix;
            MagResFix = data.MagResFix;
            HitFix = data.HitFix;
            DodgeFix = data.DodgeFix;
            CriticalFix = data.CriticalFix;
            AntiCriFix = data.AntiCriFix;
            CriRateFix = data.CriRateFix;
            BaseAtkTimeFix = data.BaseAtkTimeFix;
            ExtraAtkSpdFix = data.ExtraAtkSpdFix;
        }
    }

    /// <summary>
    /// The raw lists hold parsed JSON rows, and the info lists hold the packed copies that the fix
    /// and level lookups search.
    /// </summary>
    public class ActorConfigDataManager : HUSingleton<ActorConfigDataManager>, IDataManagerInitializer
    {
        /// <summary>
        /// Each path goes to ConfigManager.GetLocalConfigData, and the text is parsed as a list of
        /// the matching data class.
        /// </summary>
        private string _actorBaseConfigPath = @"Assets/Contents/Json/ActorBaseConfigData.txt";
        private string _actorAttriFixDataPath = @"Assets/Contents/Json/ActorAttriFixData.txt";
        private string _actorLevelAttriDataPath = @"Assets/Contents/Json/ActorAttriLevelData.txt";

        private System.Collections.Generic.List<ActorBaseConfigData> _actorBaseConfigDataList = new System.Collections.Generic.List<ActorBaseConfigData>();
        private System.Collections.Generic.List<ActorAttriFixData> _actorAttriFixDataList = new System.Collections.Generic.List<ActorAttriFixData>();
        private System.Collections.Generic.List<ActorAttriLevelData> _actorLevelAttriData = new System.Collections.Generic.List<ActorAttriLevelData>();

        private System.Collections.Generic.List<ActorAttriFixInfo> _actorAttriFixInfos = new System.Collections.Generic.List<ActorAttriFixInfo>();
        private System.Collections.Generic.List<ActorLevelAttriInfo> _actorLevelAttriInfos = new System.Collections.Generic.List<ActorLevelAttriInfo>();

        public void LoadLocalData()
        {
            // Each assignment replaces the list instead of adding to it, so loading again does not
            // duplicate rows. The packed lists stay as they were until PackingData runs.
            _actorBaseConfigDataList = HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_actorBaseConfigPath).LocalJsonToClasses<ActorBaseConfigData>();
            _actorAttriFixDataList = HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_actorAttriFixDataPath).LocalJsonToClasses<ActorAttriFixData>();
            _actorLevelAttriData = HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_actorLevelAttriDataPath).LocalJsonToClasses<ActorAttriLevelData>();
        }

        public void PackingData()
        {
            // Clearing first keeps repeated PackingData calls from leaving duplicate or stale
            // entries.
            _actorLevelAttriInfos.Clear();
            for (int i = 0; i < _actorLevelAttriData.Count; i++)
            {
                _actorLevelAttriInfos.Add(new ActorLevelAttriInfo(_actorLevelAttriData[i]));
            }
            _actorAttriFixInfos.Clear();
            for (int i = 0; i < _actorAttriFixDataList.Count; i++)
            {
                _actorAttriFixInfos.Add(new ActorAttriFixInfo(_actorAttriFixDataList[i]));
            }
        }

        public void UnloadData()
        {
            // Only the raw lists are cleared. GetActorBaseConfigData then finds nothing, while the
            // fix and level lookups keep answering from the packed lists until the next
            // PackingData.
            _actorBaseConfigDataList.Clear();
            _actorAttriFixDataList.Clear();
            _actorLevelAttriData.Clear();
        }



        public ActorBaseConfigData GetActorBaseConfigData(int id)
        {
            // Searches the raw rows, so this works right after LoadLocalData. A null result is
            // logged and still returned, so the caller must handle null.
            var ret = _actorBaseConfigDataList.FindInternal(t => t.ConfigId == id);
            if (ret == null)
            {
                MMLib.MMLogger.LogError(string.Format("actor config Id {0} not found", id));
            }
            return ret;
        }

        public ActorAttriFixInfo GetAttriFixInfo(int id)
        {
            // Reads the packed list, so it finds nothing before PackingData has run.
            var ret = _actorAttriFixInfos.FindInternal(t => t.FixConfigId == id);
            if (ret == null)
            {
                MMLib.MMLogger.LogError(string.Format("actor attri fix data, Id {0} not found", id));
            }
            return ret;
        }

        public ActorLevelAttriInfo GetAttriLevelInfo(int level, int rank)
        {
            // Level and Rank must both match: level 10 rank 2 does not match a row for level 10
            // rank 1.
            var ret = _actorLevelAttriInfos.FindInternal(t => t.Level == level && t.Rank == rank);
            if (ret == null)
            {
                MMLib.MMLogger.LogError(string.Format("actor level attri data with level {0}, rank {1} not found", level, rank));
            }
            return ret;
        }

        public bool IsValidLevelAndRank(int level, int rank)
        {
            // Same match as GetAttriLevelInfo but without logging, so a pair can be checked
            // quietly before RefreshAttri.
            return _actorLevelAttriInfos.Exists(t => t.Level == level && t.Rank == rank);
        }
    }
}
