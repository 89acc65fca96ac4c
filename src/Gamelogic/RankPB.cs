/*
 * Defines five protocol-buffer message classes for ranking data: a fighter summary, a
 * rank-to-limit pair, a ranked record and a top record that each embed that fighter summary, and a
 * block of combat attributes. Each class keeps private fields with default values and exposes them
 * through properties. Each class has three methods. WriteTo emits every non-default field in
 * ascending field order, using precomputed one-byte tags. CalculateSize must count exactly the
 * bytes WriteTo emits, because it supplies the length prefix when the message is nested. MergeFrom
 * reads tags until the input ends and sends each one to its field, and the two record classes call
 * into the nested FighterData through WriteMessage and ReadMessage.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
    #region Messages
    /// <summary>
    /// Player summary with four strings and three ints; strings start as "" and can never become
    /// null through the setters, ints start at 0, and a field holding its default is not written at
    /// all.
    /// </summary>
    public sealed class FighterData : pb::IMessage {
        /// <summary>
        /// The factory lambda gives each parse a fresh, all-default instance, so parsed results
        /// never share state with earlier parses through this shared static parser.
        /// </summary>
        private static readonly pb::MessageParser<FighterData> _parser = new pb::MessageParser<FighterData>(() => new FighterData());
        /// <summary>Field number for the "userId" field.</summary>
        public const int UserIdFieldNumber = 1;
        /// <summary>
        /// An empty string here is indistinguishable on the wire from a field that was never sent,
        /// since WriteTo skips it and MergeFrom leaves the default in place.
        /// </summary>
        private string userId_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<FighterData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // CheckNotNull throws ArgumentNullException for null, which keeps the invariant
                // that the Length checks in WriteTo and CalculateSize never dereference null.
                userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "headIconId" field.</summary>
        public const int HeadIconIdFieldNumber = 2;
        private string headIconId_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string HeadIconId {
            get { return headIconId_; }
            set {
                headIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "fightPower" field.</summary>
        public const int FightPowerFieldNumber = 3;
        /// <summary>
        /// Zero is treated as absent; a negative value is still written, and as an int32 varint it
        /// costs ten bytes plus the tag.
        /// </summary>
        private int fightPower_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int FightPower {
            get { return fightPower_; }
            set {
                fightPower_ = value;
            }
        }

        /// <summary>Field number for the "score" field.</summary>
        public const int ScoreFieldNumber = 4;
        private int score_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Score {
            get { return score_; }
            set {
                score_ = value;
            }
        }

        /// <summary>Field number for the "level" field.</summary>
        public const int LevelFieldNumber = 5;
        private int level_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Level {
            get { return level_; }
            set {
                level_ = value;
            }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 6;
        /// <summary>
        /// Held as a plain string; the wire form is UTF-8 with a length prefix, so the byte size
        /// can exceed Length for non-ASCII text.
        /// </summary>
        private string name_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "guildName" field.</summary>
        public const int GuildNameFieldNumber = 7;
        private string guildName_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string GuildName {
            get { return guildName_; }
            set {
                guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (HeadIconId.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(HeadIconId);
            }
            // Tag 24 is field 3 with wire type 0 (varint); for example FightPower 300 is written
            // as 24, 0xAC, 0x02, three bytes in total.
            if (FightPower != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(FightPower);
            }
            if (Score != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Score);
            }
            if (Level != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Level);
            }
            // Tags 50 and 58 are fields 6 and 7, both length-delimited strings.
            if (Name.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Name);
            }
            if (GuildName.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(GuildName);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (UserId.Length != 0) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes; for example
                // UserId "Ann" adds 1 + (1 + 3) = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (HeadIconId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadIconId);
            }
            if (FightPower != 0) {
                // For FightPower 300 this adds 1 + 2 = 3, matching the bytes WriteTo produces; for
                // -1 it adds 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightPower);
            }
            if (Score != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
            }
            if (Level != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (Name.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (GuildName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unrecognised tags are consumed and discarded. This includes a known
                        // field number sent with a different wire type. Because the discarded data
                        // is not kept, re-serialising the message drops it.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // ReadString does not return null, so assigning through the property
                        // passes the null check.
                        UserId = input.ReadString();
                        break;
                    }
                    case 18: {
                        HeadIconId = input.ReadString();
                        break;
                    }
                    case 24: {
                        FightPower = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Score = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        Level = input.ReadInt32();
                        break;
                    }
                    case 50: {
                        Name = input.ReadString();
                        break;
                    }
                    case 58: {
                        GuildName = input.ReadString();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pair of ints, both varints defaulting to 0; an instance with both values at zero serialises
    /// to zero bytes.
    /// </summary>
    public sealed class RankLimitData : pb::IMessage {
        private static readonly pb::MessageParser<RankLimitData> _parser = new pb::MessageParser<RankLimitData>(() => new RankLimitData());
        /// <summary>Field number for the "rank" field.</summary>
        public const int RankFieldNumber = 1;
        private int rank_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RankLimitData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Rank {
            get { return rank_; }
            set {
                rank_ = value;
            }
        }

        /// <summary>Field number for the "limitValue" field.</summary>
        public const int LimitValueFieldNumber = 2;
        private int limitValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int LimitValue {
            get { return limitValue_; }
            set {
                limitValue_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Rank != 0) {
                // Tags 8 and 16 are fields 1 and 2, each with wire type 0 (varint).
                output.WriteRawTag(8);
                output.WriteInt32(Rank);
            }
            if (LimitValue != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(LimitValue);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Rank != 0) {
                // For example Rank 5 and LimitValue 1000 give (1 + 1) + (1 + 2) = 5 bytes, since
                // 1000 needs two varint bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
            }
            if (LimitValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LimitValue);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Same loop as FighterData: end-of-input ends it, later duplicates win and unknown
            // tags are skipped.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Rank = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        LimitValue = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pairs a rank number with an embedded FighterData; a null fighter means the field is absent.
    /// </summary>
    public sealed class RankRecordData : pb::IMessage {
        private static readonly pb::MessageParser<RankRecordData> _parser = new pb::MessageParser<RankRecordData>(() => new RankRecordData());
        /// <summary>Field number for the "rank" field.</summary>
        public const int RankFieldNumber = 1;
        private int rank_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RankRecordData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Rank {
            get { return rank_; }
            set {
                rank_ = value;
            }
        }

        /// <summary>Field number for the "fighterData" field.</summary>
        public const int FighterDataFieldNumber = 2;
        /// <summary>
        /// Starts null, and the setter accepts null without a check; assigning null is how the
        /// nested fighter is cleared.
        /// </summary>
        private global::Gamelogic.FighterData fighterData_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.FighterData FighterData {
            get { return fighterData_; }
            set {
                fighterData_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Rank != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Rank);
            }
            // A non-null but all-default fighter is still written, as tag 18 followed by length 0,
            // so presence of the nested message survives a round trip.
            if (fighterData_ != null) {
                output.WriteRawTag(18);
                // WriteMessage writes the nested message's size as a length prefix, then the
                // nested fields, so it relies on FighterData.CalculateSize matching
                // FighterData.WriteTo.
                output.WriteMessage(FighterData);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Rank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
            }
            if (fighterData_ != null) {
                // ComputeMessageSize counts the length prefix plus the nested size; for a fighter
                // of 5 bytes this adds 1 + 1 + 5 = 7.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(FighterData);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Rank = input.ReadInt32();
                        break;
                    }
                    case 18: {
                        // An existing fighter is reused, so a second occurrence of field 2 merges
                        // into the first one's fields rather than replacing it; a new instance is
                        // created only when none exists yet.
                        if (fighterData_ == null) {
                            fighterData_ = new global::Gamelogic.FighterData();
                        }
                        // ReadMessage reads the length prefix and limits the nested MergeFrom to
                        // that many bytes, so the nested loop sees tag 0 at the boundary and
                        // returns here.
                        input.ReadMessage(fighterData_);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Embeds a fighter at field 1, an int at field 2 and a string at field 8; tags for any other
    /// field numbers reach the default case and are skipped.
    /// </summary>
    public sealed class TopRecordData : pb::IMessage {
        private static readonly pb::MessageParser<TopRecordData> _parser = new pb::MessageParser<TopRecordData>(() => new TopRecordData());
        /// <summary>Field number for the "fighterData" field.</summary>
        public const int FighterDataFieldNumber = 1;
        private global::Gamelogic.FighterData fighterData_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<TopRecordData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.FighterData FighterData {
            get { return fighterData_; }
            set {
                fighterData_ = value;
            }
        }

        /// <summary>Field number for the "showHeroId" field.</summary>
        public const int ShowHeroIdFieldNumber = 2;
        private int showHeroId_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ShowHeroId {
            get { return showHeroId_; }
            set {
                showHeroId_ = value;
            }
        }

        /// <summary>Field number for the "championTime" field.</summary>
        public const int ChampionTimeFieldNumber = 8;
        /// <summary>
        /// Kept as opaque text; nothing in this class parses or validates its format.
        /// </summary>
        private string championTime_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ChampionTime {
            get { return championTime_; }
            set {
                championTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (fighterData_ != null) {
                // Tag 10 is field 1 with wire type 2; here it carries a nested message rather than
                // a string, and both use the same length-delimited wire type.
                output.WriteRawTag(10);
                output.WriteMessage(FighterData);
            }
            if (ShowHeroId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ShowHeroId);
            }
            if (ChampionTime.Length != 0) {
                // Tag 66 is (8 << 3) | 2, still under 128, so the single tag byte counted in
                // CalculateSize remains correct.
                output.WriteRawTag(66);
                output.WriteString(ChampionTime);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (fighterData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(FighterData);
            }
            if (ShowHeroId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShowHeroId);
            }
            if (ChampionTime.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ChampionTime);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // As in RankRecordData, repeated field 1 data merges into the existing
                        // fighter instead of replacing it.
                        if (fighterData_ == null) {
                            fighterData_ = new global::Gamelogic.FighterData();
                        }
                        input.ReadMessage(fighterData_);
                        break;
                    }
                    case 16: {
                        ShowHeroId = input.ReadInt32();
                        break;
                    }
                    case 66: {
                        ChampionTime = input.ReadString();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// One float and eleven ints under field numbers 1 through 12, all defaulting to zero and all
    /// written only when non-zero.
    /// </summary>
    public sealed class ActorAttriInfo : pb::IMessage {
        private static readonly pb::MessageParser<ActorAttriInfo> _parser = new pb::MessageParser<ActorAttriInfo>(() => new ActorAttriInfo());
        /// <summary>Field number for the "baseAttackTime" field.</summary>
        public const int BaseAttackTimeFieldNumber = 1;
        /// <summary>
        /// Stored as a 32-bit float and sent as a fixed four-byte value rather than a varint.
        /// </summary>
        private float baseAttackTime_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ActorAttriInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float BaseAttackTime {
            get { return baseAttackTime_; }
            set {
                baseAttackTime_ = value;
            }
        }

        /// <summary>Field number for the "extraAttackSpeed" field.</summary>
        public const int ExtraAttackSpeedFieldNumber = 2;
        private int extraAttackSpeed_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ExtraAttackSpeed {
            get { return extraAttackSpeed_; }
            set {
                extraAttackSpeed_ = value;
            }
        }

        /// <summary>Field number for the "sysMaxHP" field.</summary>
        public const int SysMaxHPFieldNumber = 3;
        private int sysMaxHP_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysMaxHP {
            get { return sysMaxHP_; }
            set {
                sysMaxHP_ = value;
            }
        }

        /// <summary>Field number for the "sysPhyAttack" field.</summary>
        public const int SysPhyAttackFieldNumber = 4;
        private int sysPhyAttack_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysPhyAttack {
            get { return sysPhyAttack_; }
            set {
                sysPhyAttack_ = value;
            }
        }

        /// <summary>Field number for the "sysMagicAttack" field.</summary>
        public const int SysMagicAttackFieldNumber = 5;
        private int sysMagicAttack_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysMagicAttack {
            get { return sysMagicAttack_; }
            set {
                sysMagicAttack_ = value;
            }
        }

        /// <summary>Field number for the "sysArmour" field.</summary>
        public const int SysArmourFieldNumber = 6;
        private int sysArmour_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysArmour {
            get { return sysArmour_; }
            set {
                sysArmour_ = value;
            }
        }

        /// <summary>Field number for the "sysMagicResist" field.</summary>
        public const int SysMagicResistFieldNumber = 7;
        private int sysMagicResist_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysMagicResist {
            get { return sysMagicResist_; }
            set {
                sysMagicResist_ = value;
            }
        }

        /// <summary>Field number for the "sysHitValue" field.</summary>
        public const int SysHitValueFieldNumber = 8;
        private int sysHitValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysHitValue {
            get { return sysHitValue_; }
            set {
                sysHitValue_ = value;
            }
        }

        /// <summary>Field number for the "sysDodgeValue" field.</summary>
        public const int SysDodgeValueFieldNumber = 9;
        private int sysDodgeValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysDodgeValue {
            get { return sysDodgeValue_; }
            set {
                sysDodgeValue_ = value;
            }
        }

        /// <summary>Field number for the "sysCritValue" field.</summary>
        public const int SysCritValueFieldNumber = 10;
        private int sysCritValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysCritValue {
            get { return sysCritValue_; }
            set {
                sysCritValue_ = value;
            }
        }

        /// <summary>Field number for the "sysAntiCritValue" field.</summary>
        public const int SysAntiCritValueFieldNumber = 11;
        private int sysAntiCritValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysAntiCritValue {
            get { return sysAntiCritValue_; }
            set {
                sysAntiCritValue_ = value;
            }
        }

        /// <summary>Field number for the "sysCritHurtValue" field.</summary>
        public const int SysCritHurtValueFieldNumber = 12;
        private int sysCritHurtValue_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SysCritHurtValue {
            get { return sysCritHurtValue_; }
            set {
                sysCritHurtValue_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // The comparison with 0F treats -0.0F as zero, so negative zero is not written and
            // reads back as +0. NaN compares unequal to zero, so it is written. Tag 13 is field 1
            // with wire type 5 (fixed32).
            if (BaseAttackTime != 0F) {
                output.WriteRawTag(13);
                output.WriteFloat(BaseAttackTime);
            }
            if (ExtraAttackSpeed != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ExtraAttackSpeed);
            }
            // Tags 16 through 96 go up in steps of 8 and correspond to fields 2 to 12 with wire
            // type 0, each computed as field number << 3.
            if (SysMaxHP != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(SysMaxHP);
            }
            if (SysPhyAttack != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(SysPhyAttack);
            }
            if (SysMagicAttack != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(SysMagicAttack);
            }
            if (SysArmour != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(SysArmour);
            }
            if (SysMagicResist != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(SysMagicResist);
            }
            if (SysHitValue != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(SysHitValue);
            }
            if (SysDodgeValue != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(SysDodgeValue);
            }
            if (SysCritValue != 0) {
                output.WriteRawTag(80);
                output.WriteInt32(SysCritValue);
            }
            if (SysAntiCritValue != 0) {
                output.WriteRawTag(88);
                output.WriteInt32(SysAntiCritValue);
            }
            if (SysCritHurtValue != 0) {
                output.WriteRawTag(96);
                output.WriteInt32(SysCritHurtValue);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (BaseAttackTime != 0F) {
                // A float always costs the tag byte plus four data bytes, so no size computation
                // is needed; any non-zero value, such as 1.5F, adds 5.
                size += 1 + 4;
            }
            if (ExtraAttackSpeed != 0) {
                // Negative ints cost 1 + 10 bytes here, mirroring the ten-byte varint that WriteTo
                // emits for them.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtraAttackSpeed);
            }
            if (SysMaxHP != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysMaxHP);
            }
            if (SysPhyAttack != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysPhyAttack);
            }
            if (SysMagicAttack != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysMagicAttack);
            }
            if (SysArmour != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysArmour);
            }
            if (SysMagicResist != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysMagicResist);
            }
            if (SysHitValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysHitValue);
            }
            if (SysDodgeValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysDodgeValue);
            }
            if (SysCritValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysCritValue);
            }
            if (SysAntiCritValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysAntiCritValue);
            }
            if (SysCritHurtValue != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SysCritHurtValue);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 13: {
                        // ReadFloat consumes exactly four little-endian bytes, matching the fixed
                        // size counted in CalculateSize.
                        BaseAttackTime = input.ReadFloat();
                        break;
                    }
                    case 16: {
                        ExtraAttackSpeed = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        SysMaxHP = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        SysPhyAttack = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        SysMagicAttack = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        SysArmour = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        SysMagicResist = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        SysHitValue = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        SysDodgeValue = input.ReadInt32();
                        break;
                    }
                    case 80: {
                        SysCritValue = input.ReadInt32();
                        break;
                    }
                    case 88: {
                        SysAntiCritValue = input.ReadInt32();
                        break;
                    }
                    case 96: {
                        SysCritHurtValue = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
