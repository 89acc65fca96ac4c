/*
 * Defines protobuf wire messages for game requests and responses: a battle-result response, plus
 * request and response pairs for retiring, enemy detail, replay detail and a reward preview. Each
 * class keeps its fields in private backing values, serializes them with WriteTo in ascending
 * field-number order, predicts the byte count with CalculateSize, and rebuilds them with
 * MergeFrom, which reads tags until the input reports tag 0. WriteTo and CalculateSize must stay
 * in step, because an enclosing WriteMessage prefixes a nested message with the length that
 * CalculateSize reports. Fields holding zero, false, an empty string, null or an empty list are
 * left out on write, so a reader sees them as defaults. A static Parser in each class builds a
 * fresh instance for each parse and fills it through MergeFrom.
 */
namespace Gamelogic
{
    /// <summary>
    /// Carries twelve fields numbered 1 to 12: three nested messages, four strings, two bools and
    /// three int32 values. Every field number is at most 15, so each tag fits in one byte, which is
    /// why CalculateSize adds 1 for each present field.
    /// </summary>
    public sealed class ResUpdateMineBattleResult : Google.Protobuf.IMessage
    {
        /// <summary>
        /// The wire tag 10 used in WriteTo and MergeFrom is (1 &lt;&lt; 3) | 2, where wire type 2
        /// marks a length-delimited value such as a nested message.
        /// </summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means absent: WriteTo skips it, and MergeFrom allocates it only when tag 10
        /// arrives.
        /// </summary>
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reqStatus_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                // Accepts null, unlike the string setters, so assigning null drops the field from
                // the next serialization.
                reqStatus_ = value;
            }
        }

        /// <summary>
        /// Tag 18 = (2 &lt;&lt; 3) | 2, a length-delimited nested message like field 1.
        /// </summary>
        public const int RewardFieldNumber = 2;
        /// <summary>
        /// Holds a GetReward, which is a different type from the CommonRewardData in
        /// ResPreMineRewardDetail, although both use field number 2 and tag 18.
        /// </summary>
        private GetReward reward_;
        public GetReward Reward
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reward_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reward_ = value;
            }
        }

        public const int MyNameFieldNumber = 3;
        /// <summary>
        /// Starts as an empty string, not null, so WriteTo and CalculateSize can read Length
        /// without a null check.
        /// </summary>
        private string myName_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string MyName
        {
            get { return myName_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null, which keeps the non-null
                // rule that WriteTo and CalculateSize rely on; assign an empty string to clear the
                // field.
                myName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int EnemyNameFieldNumber = 4;
        private string enemyName_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string EnemyName
        {
            get { return enemyName_; }
            set
            {
                enemyName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int MyHeadIconFieldNumber = 5;
        private string myHeadIcon_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string MyHeadIcon
        {
            get { return myHeadIcon_; }
            set
            {
                myHeadIcon_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int EnemyHeadIconFieldNumber = 6;
        private string enemyHeadIcon_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string EnemyHeadIcon
        {
            get { return enemyHeadIcon_; }
            set
            {
                enemyHeadIcon_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int IsWinFieldNumber = 7;
        /// <summary>
        /// Sent as a varint with tag 56 = (7 &lt;&lt; 3) | 0. False is the default and is never
        /// written, so a reader cannot tell false apart from an absent field.
        /// </summary>
        private bool isWin_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsWin
        {
            get { return isWin_; }
            set
            {
                isWin_ = value;
            }
        }

        public const int MineSlaveRecordFieldNumber = 8;
        /// <summary>
        /// Third nested message. Like ReqStatus and Reward, it is merged in place if it already
        /// exists when MergeFrom meets tag 66.
        /// </summary>
        private MineSlaveRecord mineSlaveRecord_;
        public MineSlaveRecord MineSlaveRecord
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return mineSlaveRecord_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                mineSlaveRecord_ = value;
            }
        }

        public const int RecordIdFieldNumber = 9;
        /// <summary>
        /// Encoded with tag 72 = (9 &lt;&lt; 3) | 0 as a varint, so the byte count grows with
        /// magnitude: 300 takes two bytes plus the tag, three in all.
        /// </summary>
        private int recordId_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RecordId
        {
            get { return recordId_; }
            set
            {
                recordId_ = value;
            }
        }

        public const int BattleTypeFieldNumber = 10;
        /// <summary>
        /// A plain int32 with no range check; any value, including a negative one, round-trips
        /// through WriteTo and MergeFrom.
        /// </summary>
        private int battleType_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int BattleType
        {
            get { return battleType_; }
            set
            {
                battleType_ = value;
            }
        }

        public const int IncomeFieldNumber = 11;
        /// <summary>
        /// The int32 varint encoding sign-extends negative values to 64 bits, so -1 costs ten bytes
        /// plus the tag, eleven in all, while 5 costs two.
        /// </summary>
        private int income_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Income
        {
            get { return income_; }
            set
            {
                income_ = value;
            }
        }

        public const int IsSlaveLeftFieldNumber = 12;
        /// <summary>
        /// Field 12 is the highest number in this class and still fits a one-byte tag: 96 = (12
        /// &lt;&lt; 3) | 0.
        /// </summary>
        private bool isSlaveLeft_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSlaveLeft
        {
            get { return isSlaveLeft_; }
            set
            {
                isSlaveLeft_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tests the backing field rather than the property; both return the same reference,
            // and null means the field is left out entirely.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (reward_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Reward);
            }
            // Empty strings are skipped, matching CalculateSize. MyName cannot be null here
            // because its setter rejects null.
            if (MyName.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(MyName);
            }
            if (EnemyName.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(EnemyName);
            }
            if (MyHeadIcon.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(MyHeadIcon);
            }
            if (EnemyHeadIcon.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(EnemyHeadIcon);
            }
            if (IsWin != false)
            {
                output.WriteRawTag(56);
                output.WriteBool(IsWin);
            }
            if (mineSlaveRecord_ != null)
            {
                output.WriteRawTag(66);
                output.WriteMessage(MineSlaveRecord);
            }
            // Zero is omitted, so a record id of 0 decodes the same as a missing one.
            if (RecordId != 0)
            {
                output.WriteRawTag(72);
                output.WriteInt32(RecordId);
            }
            if (BattleType != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(BattleType);
            }
            if (Income != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(Income);
            }
            if (IsSlaveLeft != false)
            {
                output.WriteRawTag(96);
                output.WriteBool(IsSlaveLeft);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                // One byte for the tag, plus ComputeMessageSize, which counts the nested message's
                // length prefix and its body.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (reward_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Reward);
            }
            if (MyName.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(MyName);
            }
            if (EnemyName.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(EnemyName);
            }
            if (MyHeadIcon.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(MyHeadIcon);
            }
            if (EnemyHeadIcon.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(EnemyHeadIcon);
            }
            if (IsWin != false)
            {
                // One tag byte plus one value byte. No size call is needed because a bool always
                // encodes as a single byte.
                size += 1 + 1;
            }
            if (mineSlaveRecord_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MineSlaveRecord);
            }
            if (RecordId != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RecordId);
            }
            if (BattleType != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleType);
            }
            if (Income != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Income);
            }
            if (IsSlaveLeft != false)
            {
                size += 1 + 1;
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // The assignment inside the condition reads the next tag. A tag of 0 is never valid,
            // so ReadTag returns it at the end of the input or at the end of the current nested
            // message's length.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            // Unknown tags are skipped and discarded. This includes a known field
                            // number sent with a different wire type, because that produces a
                            // different tag value. This class keeps no store of unknown fields, so
                            // they are lost if the message is serialized again.
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            // Creates the nested message only the first time; a second tag 10
                            // merges into the same instance instead of replacing it.
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new global::Gamelogic.ReqStatus();
                            }
                            // ReadMessage reads the length prefix and limits parsing to that many
                            // bytes while the nested message runs its own MergeFrom.
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 18:
                        {
                            if (reward_ == null)
                            {
                                reward_ = new global::Gamelogic.GetReward();
                            }
                            input.ReadMessage(reward_);
                            break;
                        }
                    case 26:
                        {
                            // Goes through the setter, whose null check cannot fail here because
                            // ReadString returns a string.
                            MyName = input.ReadString();
                            break;
                        }
                    case 34:
                        {
                            EnemyName = input.ReadString();
                            break;
                        }
                    case 42:
                        {
                            MyHeadIcon = input.ReadString();
                            break;
                        }
                    case 50:
                        {
                            EnemyHeadIcon = input.ReadString();
                            break;
                        }
                    case 56:
                        {
                            IsWin = input.ReadBool();
                            break;
                        }
                    case 66:
                        {
                            if (mineSlaveRecord_ == null)
                            {
                                mineSlaveRecord_ = new global::Gamelogic.MineSlaveRecord();
                            }
                            input.ReadMessage(mineSlaveRecord_);
                            break;
                        }
                    case 72:
                        {
                            RecordId = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            BattleType = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            // Reads the varint back as int32, so a ten-byte negative encoding
                            // returns the original negative value.
                            Income = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            IsSlaveLeft = input.ReadBool();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResUpdateMineBattleResult> Parser { get { return _parser; } }
        /// <summary>
        /// Static readonly, so the single parser is created once with the type and reused by every
        /// caller.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResUpdateMineBattleResult> _parser = new Google.Protobuf.MessageParser<ResUpdateMineBattleResult>(() => new ResUpdateMineBattleResult());

    }
    /// <summary>
    /// Holds one int32, RetireStatus, under field number 2. The constant sets the tag, not the
    /// field's position, so the encoding is 16 = (2 &lt;&lt; 3) | 0.
    /// </summary>
    public sealed class ReqMineRetire : Google.Protobuf.IMessage
    {
        public const int RetireStatusFieldNumber = 2;
        private int retireStatus_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RetireStatus
        {
            get { return retireStatus_; }
            set
            {
                retireStatus_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // A status of 0 gives an empty message: WriteTo writes nothing and CalculateSize
            // returns 0.
            if (RetireStatus != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(RetireStatus);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (RetireStatus != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RetireStatus);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 16:
                        {
                            // If tag 16 appears more than once in the input, the last value wins.
                            RetireStatus = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqMineRetire> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqMineRetire> _parser = new Google.Protobuf.MessageParser<ReqMineRetire>(() => new ReqMineRetire());

    }
    /// <summary>
    /// Pairs a ReqStatus with an int64 value and a repeated list of MinePitRecord entries.
    /// </summary>
    public sealed class ResMineRetire : Google.Protobuf.IMessage
    {
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reqStatus_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reqStatus_ = value;
            }
        }

        public const int RetireOverLeftSecFieldNumber = 2;
        /// <summary>
        /// An int64 encodes as a varint with tag 16. 0L is omitted, and a negative value costs ten
        /// bytes.
        /// </summary>
        private long retireOverLeftSec_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long RetireOverLeftSec
        {
            get { return retireOverLeftSec_; }
            set
            {
                retireOverLeftSec_ = value;
            }
        }

        public const int PitListFieldNumber = 3;
        /// <summary>
        /// The codec holds tag 26 = (3 &lt;&lt; 3) | 2, which is written before every element, and
        /// MinePitRecord.Parser, which rebuilds each element. WriteTo, CalculateSize and MergeFrom
        /// all use this one codec, so the three agree.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.MinePitRecord> _repeated_pitList_codec
            = Google.Protobuf.FieldCodec.ForMessage(26, global::Gamelogic.MinePitRecord.Parser);
        /// <summary>
        /// Readonly and created with the object, so PitList is never null. Callers add or remove
        /// entries on the returned collection instead of replacing it.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.MinePitRecord> pitList_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.MinePitRecord>();

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.MinePitRecord> PitList
        {
            get { return pitList_; }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (RetireOverLeftSec != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(RetireOverLeftSec);
            }
            // Writes each element as tag 26, then a length, then the body; an empty list writes
            // nothing. The elements come after fields 1 and 2, which keeps ascending order.
            pitList_.WriteTo(output, _repeated_pitList_codec);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Example: a status message whose body is 2 bytes, RetireOverLeftSec 60, and one pit
            // with a 4-byte body give (1 + 1 + 2) + (1 + 1) + (1 + 1 + 4) = 12.
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (RetireOverLeftSec != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RetireOverLeftSec);
            }
            // Adds the tag, length prefix and body for every element; an empty list adds zero.
            size += pitList_.CalculateSize(_repeated_pitList_codec);
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new global::Gamelogic.ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16:
                        {
                            RetireOverLeftSec = input.ReadInt64();
                            break;
                        }
                    case 26:
                        {
                            // Appends one element for each tag 26. Entries already in the list
                            // stay, so merging into a reused object accumulates elements.
                            pitList_.AddEntriesFrom(input, _repeated_pitList_codec);
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResMineRetire> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ResMineRetire> _parser = new Google.Protobuf.MessageParser<ResMineRetire>(() => new ResMineRetire());

    }
    /// <summary>
    /// Sends one string id as field 1 with tag 10. The id is treated as opaque text, and an empty
    /// id produces an empty message.
    /// </summary>
    public sealed class ReqGetMineEnemyDetail : Google.Protobuf.IMessage
    {
        public const int EnemyUserIdFieldNumber = 1;
        private string enemyUserId_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string EnemyUserId
        {
            get { return enemyUserId_; }
            set
            {
                enemyUserId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (EnemyUserId.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(EnemyUserId);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            // The size is the length prefix plus the UTF-8 byte count, so a 3-character ASCII id
            // gives 1 + 1 + 3 = 5.
            if (EnemyUserId.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(EnemyUserId);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            EnemyUserId = input.ReadString();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqGetMineEnemyDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqGetMineEnemyDetail> _parser = new Google.Protobuf.MessageParser<ReqGetMineEnemyDetail>(() => new ReqGetMineEnemyDetail());

    }
    /// <summary>
    /// Returns a status, an optional FighterData and a repeated ShowUserHeroInfo list. The list
    /// uses the same tag 26 as the pit list in ResMineRetire, which causes no clash because tags
    /// only have meaning within one message type.
    /// </summary>
    public sealed class ResGetMineEnemyDetail : Google.Protobuf.IMessage
    {
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reqStatus_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reqStatus_ = value;
            }
        }

        public const int EnemyDataFieldNumber = 2;
        /// <summary>
        /// Null leaves field 2 out. MergeFrom creates a FighterData when tag 18 first appears.
        /// </summary>
        private FighterData enemyData_;
        public FighterData EnemyData
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return enemyData_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                enemyData_ = value;
            }
        }

        public const int HeroPosListFieldNumber = 3;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroPosList_codec
            = Google.Protobuf.FieldCodec.ForMessage(26, global::Gamelogic.ShowUserHeroInfo.Parser);
        /// <summary>
        /// Never null and never replaced. Elements go on the wire in list order, and AddEntriesFrom
        /// keeps the order in which they arrive.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroPosList_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.ShowUserHeroInfo>();

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroPosList
        {
            get { return heroPosList_; }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (enemyData_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(EnemyData);
            }
            // Written last, after the two optional nested messages.
            heroPosList_.WriteTo(output, _repeated_heroPosList_codec);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (enemyData_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(EnemyData);
            }
            size += heroPosList_.CalculateSize(_repeated_heroPosList_codec);
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new global::Gamelogic.ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 18:
                        {
                            if (enemyData_ == null)
                            {
                                enemyData_ = new global::Gamelogic.FighterData();
                            }
                            input.ReadMessage(enemyData_);
                            break;
                        }
                    case 26:
                        {
                            heroPosList_.AddEntriesFrom(input, _repeated_heroPosList_codec);
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResGetMineEnemyDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ResGetMineEnemyDetail> _parser = new Google.Protobuf.MessageParser<ResGetMineEnemyDetail>(() => new ResGetMineEnemyDetail());
    }

    /// <summary>
    /// Carries one int32, RecordId, as field 1 with varint tag 8 = (1 &lt;&lt; 3) | 0. Its field
    /// number differs from the RecordId at field 9 in ResUpdateMineBattleResult.
    /// </summary>
    public sealed class ReqGetMineReplayDetail : Google.Protobuf.IMessage
    {
        public const int RecordIdFieldNumber = 1;
        private int recordId_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RecordId
        {
            get { return recordId_; }
            set
            {
                recordId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // An id of 0 is not sent, so the receiver sees the default 0 either way.
            if (RecordId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(RecordId);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (RecordId != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RecordId);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 8:
                        {
                            RecordId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqGetMineReplayDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqGetMineReplayDetail> _parser = new Google.Protobuf.MessageParser<ReqGetMineReplayDetail>(() => new ReqGetMineReplayDetail());

    }
    /// <summary>
    /// Holds two optional nested messages and no repeated fields; an instance with both set to null
    /// serializes to zero bytes.
    /// </summary>
    public sealed class ResGetMineReplayDetail : Google.Protobuf.IMessage
    {
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reqStatus_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reqStatus_ = value;
            }
        }

        public const int ReplayDataFieldNumber = 2;
        private ReplayData replayData_;
        public ReplayData ReplayData
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return replayData_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                replayData_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (replayData_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(ReplayData);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            // Counted only when present, matching the null check in WriteTo.
            if (replayData_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReplayData);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new global::Gamelogic.ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 18:
                        {
                            if (replayData_ == null)
                            {
                                replayData_ = new global::Gamelogic.ReplayData();
                            }
                            // Merges into an existing ReplayData if one is already set, so reusing
                            // a response object without clearing it can mix data from two parses.
                            input.ReadMessage(replayData_);
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResGetMineReplayDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ResGetMineReplayDetail> _parser = new Google.Protobuf.MessageParser<ResGetMineReplayDetail>(() => new ResGetMineReplayDetail());

    }

    /// <summary>
    /// Same shape as ReqGetMineReplayDetail: one int32 at field 1 with tag 8, omitted when it is 0.
    /// </summary>
    public sealed class ReqPreMineRewardDetail : Google.Protobuf.IMessage
    {
        public const int PitIdFieldNumber = 1;
        private int pitId_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PitId
        {
            get { return pitId_; }
            set
            {
                pitId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PitId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PitId);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (PitId != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PitId);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 8:
                        {
                            PitId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqPreMineRewardDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqPreMineRewardDetail> _parser = new Google.Protobuf.MessageParser<ReqPreMineRewardDetail>(() => new ReqPreMineRewardDetail());

    }
    /// <summary>
    /// Holds a status, a CommonRewardData and a bool. The bool is field 3 here, with tag 24 = (3
    /// &lt;&lt; 3) | 0, while the flag of the same name in ResUpdateMineBattleResult is field 12
    /// with tag 96.
    /// </summary>
    public sealed class ResPreMineRewardDetail : Google.Protobuf.IMessage
    {
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reqStatus_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reqStatus_ = value;
            }
        }

        public const int RewardFieldNumber = 2;
        private CommonRewardData reward_;
        public CommonRewardData Reward
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            get { return reward_; }
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            set
            {
                reward_ = value;
            }
        }

        public const int IsSlaveLeftFieldNumber = 3;
        private bool isSlaveLeft_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSlaveLeft
        {
            get { return isSlaveLeft_; }
            set
            {
                isSlaveLeft_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (reward_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Reward);
            }
            if (IsSlaveLeft != false)
            {
                output.WriteRawTag(24);
                output.WriteBool(IsSlaveLeft);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (reward_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Reward);
            }
            if (IsSlaveLeft != false)
            {
                // A true bool always costs two bytes, one for the tag and one for the value; false
                // costs nothing.
                size += 1 + 1;
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            // As in the other MergeFrom methods, tags for fields this class does
                            // not define are discarded here.
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new global::Gamelogic.ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 18:
                        {
                            if (reward_ == null)
                            {
                                reward_ = new global::Gamelogic.CommonRewardData();
                            }
                            input.ReadMessage(reward_);
                            break;
                        }
                    case 24:
                        {
                            IsSlaveLeft = input.ReadBool();
                            break;
                        }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResPreMineRewardDetail> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ResPreMineRewardDetail> _parser = new Google.Protobuf.MessageParser<ResPreMineRewardDetail>(() => new ResPreMineRewardDetail());

    }

}
