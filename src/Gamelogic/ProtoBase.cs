/*
 * Defines protobuf messages that carry results such as gift lists, charge pages and card data,
 * each with hand-written wire encoding. Every class keeps its values in private fields behind
 * plain properties and holds repeated values in read-only RepeatedField lists that callers fill in
 * place. WriteTo emits only non-default fields, in ascending field-number order, and CalculateSize
 * adds up the same bytes WriteTo emits, condition for condition. MergeFrom reads tags until the
 * stream reports 0 and dispatches on the full tag value. DateCardRecord serves as the element type
 * of the lists in ResGetFirstChargePage and ResWeeklyCardData, and each other class carries a
 * nested ReqStatus as field 1.
 */
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    /// <summary>
    /// 获取公共礼包返回
    /// </summary>
    public sealed class ResGetCommonTimeGiftData : pb::IMessage {
        
        /// <summary>
        /// A new instance has a null ReqStatus, zero scalars and an empty list, so WriteTo on it
        /// emits zero bytes and CalculateSize returns 0.
        /// </summary>
        public ResGetCommonTimeGiftData() {
        }
        
        /// <summary>
        /// The factory gives the parser a fresh, empty instance for every parse, so MergeFrom
        /// starts from defaults and does not append to lists left over from an earlier message.
        /// </summary>
        private static readonly pb::MessageParser<ResGetCommonTimeGiftData> _parser = new pb::MessageParser<ResGetCommonTimeGiftData>(() => new ResGetCommonTimeGiftData());

        /// <summary>
        /// The attribute makes the debugger step over this member when only user code is being
        /// debugged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResGetCommonTimeGiftData> Parser { get { return _parser; } }


        //消息返回状态
        public const int ReqStatusFieldNumber = 1;
        public const int IconIdFieldNumber = 2;
        public const int GiftListFieldNumber = 3;
        public const int ResetLeftTimeFieldNumber = 4;
        public const int ActivityLeftTimeFieldNumber = 5;
        /// <summary>
        /// Field numbers jump from 5 to 7. Nothing here reads or writes field 6, so MergeFrom skips
        /// a field-6 entry through its default branch.
        /// </summary>
        public const int NewcomerLeftSecFieldNumber = 7;
        
        /// <summary>
        /// Null means the field is absent. WriteTo then omits tag 10, and MergeFrom creates the
        /// object only when tag 10 arrives.
        /// </summary>
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        private int iconId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int IconId {
            get { return iconId_; }
            set {
                iconId_ = value;
            }
        }

        /// <summary>
        /// The list is readonly and has no setter. Callers change its contents with Add or Clear.
        /// MergeFrom appends to it and never empties it first.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.CashCommoditys> giftList_ = new pbc::RepeatedField<global::Gamelogic.CashCommoditys>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.CashCommoditys> GiftList {
            get { return giftList_; }
        }

        private long resetLeftTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long ResetLeftTime {
            get { return resetLeftTime_; }
            set {
                resetLeftTime_ = value;
            }
        }

        private long activityLeftTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long ActivityLeftTime {
            get { return activityLeftTime_; }
            set {
                activityLeftTime_ = value;
            }
        }

        private long newcomerLeftSec_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long NewcomerLeftSec {
            get { return newcomerLeftSec_; }
            set {
                newcomerLeftSec_ = value;
            }
        }

        /// <summary>
        /// Each tag byte is (field number &lt;&lt; 3) | wire type. Scalars equal to their zero
        /// default are left out, because a reader that finds no entry ends up with that same zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                // 10 = (1 << 3) | 2, a length-delimited entry. WriteMessage writes the nested
                // message's byte length and then its bytes.
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // A zero IconId is not written at all. After a round trip it reads back as 0 anyway,
            // because the backing field starts at 0.
            if (IconId != 0) {
                // 16 = (2 << 3) | 0, a varint entry.
                output.WriteRawTag(16);
                output.WriteInt32(IconId);
            }
            // The list writes one tag-26 entry per element through the codec, and an empty list
            // writes nothing.
            giftList_.WriteTo(output, _repeated_giftList_codec);
            if (ResetLeftTime != 0L) {
                output.WriteRawTag(32);
                output.WriteInt64(ResetLeftTime);
            }
            if (ActivityLeftTime != 0L) {
                output.WriteRawTag(40);
                output.WriteInt64(ActivityLeftTime);
            }
            if (NewcomerLeftSec != 0L) {
                // 56 = (7 << 3) | 0, a varint entry for field 7.
                output.WriteRawTag(56);
                output.WriteInt64(NewcomerLeftSec);
            }
        }
        
        /// <summary>
        /// 26 = (3 &lt;&lt; 3) | 2. This tag must match GiftListFieldNumber and the case 26 in
        /// MergeFrom, or entries written here would be skipped on read.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.CashCommoditys> _repeated_giftList_codec = pb::FieldCodec.ForMessage(26, global::Gamelogic.CashCommoditys.Parser);
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Every "1 +" below counts a one-byte tag. All tags here are below 128, so each fits
            // in a single varint byte.
            int size = 0;
            if (reqStatus_ != null) {
                // ComputeMessageSize counts the length prefix plus the nested bytes. A nested
                // ReqStatus of 5 bytes adds 1 + 1 + 5 = 7.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (IconId != 0) {
                // For example, IconId 300 is a 2-byte varint (128 to 16383), so it adds 1 + 2 = 3.
                // A negative value is sign-extended to 10 bytes and adds 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
            }
            // This includes the tag and length prefix of every element, and adds 0 for an empty
            // list.
            size += giftList_.CalculateSize(_repeated_giftList_codec);
            if (ResetLeftTime != 0L) {
                // For example, 86400 lies between 16384 and 2097151, so it is a 3-byte varint and
                // adds 1 + 3 = 4.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(ResetLeftTime);
            }
            if (ActivityLeftTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(ActivityLeftTime);
            }
            if (NewcomerLeftSec != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(NewcomerLeftSec);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    // Tags not listed are skipped according to their wire type. This covers
                    // unknown fields and known fields sent with another wire type, such as tag 17
                    // for field 2.
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // The object is created only on the first tag 10. A later tag 10 merges
                        // into it, so values it already holds stay unless the new bytes overwrite
                        // them.
                        if (reqStatus_ == null) {
                            reqStatus_ = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 16: {
                        IconId = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        // AddEntriesFrom appends the element read here to the existing list.
                        giftList_.AddEntriesFrom(input, _repeated_giftList_codec);
                        break;
                    }
                    case 32: {
                        // 32 = (4 << 3) | 0. The varint is read as a signed 64-bit value, so the
                        // 10-byte form decodes back to negative numbers.
                        ResetLeftTime = input.ReadInt64();
                        break;
                    }
                    case 40: {
                        ActivityLeftTime = input.ReadInt64();
                        break;
                    }
                    case 56: {
                        NewcomerLeftSec = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Has the same layout pattern as the class above. Field 2 is a list of DateCardRecord, field 3
    /// an int and field 4 a bool.
    /// </summary>
    public sealed class ResGetFirstChargePage : pb::IMessage {
        public ResGetFirstChargePage() {
            
        }
        
        private static readonly pb::MessageParser<ResGetFirstChargePage> _parser = new pb::MessageParser<ResGetFirstChargePage>(() => new ResGetFirstChargePage());

        public const int ReqStatusFieldNumber = 1;
        public const int RewardsListFieldNumber = 2;
        public const int CountinuousDateFieldNumber = 3;
        public const int IsGotTodayFieldNumber = 4;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResGetFirstChargePage> Parser { get { return _parser; } }
        
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }
        
        private readonly pbc::RepeatedField<global::Gamelogic.DateCardRecord> rewardsList_ = new pbc::RepeatedField<global::Gamelogic.DateCardRecord>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.DateCardRecord> RewardsList {
            get { return rewardsList_; }
        }
        
        private int countinuousDate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CountinuousDate {
            get { return countinuousDate_; }
            set {
                countinuousDate_ = value;
            }
        }

        private bool isGotToday_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsGotToday {
            get { return isGotToday_; }
            set {
                isGotToday_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Fields go out in order 1 to 4, and the list sits between field 1 and field 3.
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // Each DateCardRecord is written as its own tag-18 entry holding its length and bytes.
            rewardsList_.WriteTo(output, _repeated_rewardsList_codec);
            if (CountinuousDate != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(CountinuousDate);
            }
            // The bool is written only when true. 32 = (4 << 3) | 0, a varint entry.
            if (IsGotToday != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsGotToday);
            }
        }
        
        /// <summary>
        /// 18 = (2 &lt;&lt; 3) | 2. It must agree with RewardsListFieldNumber and the case 18
        /// below.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.DateCardRecord> _repeated_rewardsList_codec = pb::FieldCodec.ForMessage(18, global::Gamelogic.DateCardRecord.Parser);
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += rewardsList_.CalculateSize(_repeated_rewardsList_codec);
            if (CountinuousDate != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
            }
            if (IsGotToday != false) {
                // A true bool is one varint byte, so the entry costs 1 tag byte + 1 value byte =
                // 2.
                size += 1 + 1;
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
                        // Same lazy creation as in the other messages: the first tag 10 allocates
                        // the object, and later ones merge into it.
                        if (reqStatus_ == null) {
                            reqStatus_ = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 18: {
                        rewardsList_.AddEntriesFrom(input, _repeated_rewardsList_codec);
                        break;
                    }
                    case 24: {
                        // 24 = (3 << 3) | 0. The last entry read wins.
                        CountinuousDate = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        // ReadBool turns any non-zero varint into true.
                        IsGotToday = input.ReadBool();
                        break;
                    }
                }
            }
        }
        
    }
    /// <summary>
    /// Parser reads _parser, which is declared further down. Static field initializers run before
    /// any static member is first used, so this order of declaration is harmless.
    /// </summary>
    public sealed class ResGetBuyBankPage : pb::IMessage {
        public const int ReqStatusFieldNumber = 1;
        public const int PirceFieldNumber = 2;
        public const int AmountLimitFieldNumber = 3;
        public const int ImmediatelyGetFieldNumber = 4;
        public const int LeftTimeFieldNumber = 5;
        
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        /// <summary>
        /// Written as a fixed 4-byte float rather than a varint.
        /// </summary>
        private float pirce_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Pirce {
            get { return pirce_; }
            set {
                pirce_ = value;
            }
        }

        private int amountLimit_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AmountLimit {
            get { return amountLimit_; }
            set {
                amountLimit_ = value;
            }
        }

        private int immediatelyGet_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ImmediatelyGet {
            get { return immediatelyGet_; }
            set {
                immediatelyGet_ = value;
            }
        }

        private long leftTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long LeftTime {
            get { return leftTime_; }
            set {
                leftTime_ = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResGetBuyBankPage> Parser { get { return _parser; } }

        public ResGetBuyBankPage() {
            
        }

        private static readonly pb::MessageParser<ResGetBuyBankPage> _parser = new pb::MessageParser<ResGetBuyBankPage>(() => new ResGetBuyBankPage());
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // -0f compares equal to 0F, so it is not written and reads back as +0. NaN compares
            // unequal, so it is written.
            if (Pirce != 0F) {
                // 21 = (2 << 3) | 5, the fixed 32-bit wire type.
                output.WriteRawTag(21);
                output.WriteFloat(Pirce);
            }
            if (AmountLimit != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(AmountLimit);
            }
            if (ImmediatelyGet != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(ImmediatelyGet);
            }
            if (LeftTime != 0L) {
                output.WriteRawTag(40);
                output.WriteInt64(LeftTime);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Pirce != 0F) {
                // A float always takes 4 bytes, so any non-zero Pirce adds exactly 1 + 4 = 5,
                // unlike the varint fields.
                size += 1 + 4;
            }
            if (AmountLimit != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AmountLimit);
            }
            if (ImmediatelyGet != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
            }
            if (LeftTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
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
                        if (reqStatus_ == null) {
                            reqStatus_ = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 21: {
                        // ReadFloat consumes exactly 4 bytes, matching the fixed 32-bit entry that
                        // WriteTo produces.
                        Pirce = input.ReadFloat();
                        break;
                    }
                    case 24: {
                        AmountLimit = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        // 32 = (4 << 3) | 0 here, because in this message field 4 is
                        // ImmediatelyGet.
                        ImmediatelyGet = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        LeftTime = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Appears as the element type of the RewardsList and RecordList lists. Each record pairs an
    /// int with a list of CommonRewardData.
    /// </summary>
    public sealed class DateCardRecord : pb::IMessage {

        public DateCardRecord() {
            
        }
        
        private static readonly pb::MessageParser<DateCardRecord> _parser = new pb::MessageParser<DateCardRecord>(() => new DateCardRecord());

        public const int DateFieldNumber = 1;
        public const int RewardsFieldNumber = 2;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<DateCardRecord> Parser { get { return _parser; } }
        
        private int date_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Date {
            get { return date_; }
            set {
                date_ = value;
            }
        }
        
        private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewards_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.CommonRewardData> Rewards {
            get { return rewards_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Date != 0) {
                // 8 = (1 << 3) | 0, a varint entry.
                output.WriteRawTag(8);
                output.WriteInt32(Date);
            }
            rewards_.WriteTo(output, _repeated_rewards_codec);
        }
        
        /// <summary>
        /// Tag 18 also appears in ResGetFirstChargePage. Tags are scoped to one message, so the two
        /// do not clash.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewards_codec = pb::FieldCodec.ForMessage(18, global::Gamelogic.CommonRewardData.Parser);
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Date != 0) {
                // For example, Date 5 fits in one varint byte and adds 1 + 1 = 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Date);
            }
            size += rewards_.CalculateSize(_repeated_rewards_codec);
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
                        Date = input.ReadInt32();
                        break;
                    }
                    case 18: {
                        // Each tag-18 entry adds one CommonRewardData to the existing list.
                        rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fields 1 to 3 and 5 are scalars or the nested ReqStatus, and field 4 is a list of
    /// DateCardRecord.
    /// </summary>
    public sealed class ResWeeklyCardData : pb::IMessage {

        public ResWeeklyCardData() {
            
        }
        
        private static readonly pb::MessageParser<ResWeeklyCardData> _parser = new pb::MessageParser<ResWeeklyCardData>(() => new ResWeeklyCardData());

        public const int ReqStatusFieldNumber = 1;
        public const int PirceFieldNumber = 2;
        public const int AddVipExpFieldNumber = 3;
        public const int RecordListFieldNumber = 4;
        public const int LeftTimeFieldNumber = 5;

        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }
        
        private float pirce_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Pirce {
            get { return pirce_; }
            set {
                pirce_ = value;
            }
        }
        
        private int addVipExp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AddVipExp {
            get { return addVipExp_; }
            set {
                addVipExp_ = value;
            }
        }
        
        private readonly pbc::RepeatedField<global::Gamelogic.DateCardRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.DateCardRecord>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.DateCardRecord> RecordList {
            get { return recordList_; }
        }
        
        private long leftTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long LeftTime {
            get { return leftTime_; }
            set {
                leftTime_ = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResWeeklyCardData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (Pirce != 0F) {
                output.WriteRawTag(21);
                output.WriteFloat(Pirce);
            }
            if (AddVipExp != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(AddVipExp);
            }
            // Writing the list between fields 3 and 5 keeps the output in ascending field-number
            // order, matching the order CalculateSize counts.
            recordList_.WriteTo(output, _repeated_recordList_codec);
            if (LeftTime != 0L) {
                output.WriteRawTag(40);
                output.WriteInt64(LeftTime);
            }
        }
        
        /// <summary>
        /// 34 = (4 &lt;&lt; 3) | 2. It must agree with RecordListFieldNumber and the case 34 below.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.DateCardRecord> _repeated_recordList_codec = pb::FieldCodec.ForMessage(34, global::Gamelogic.DateCardRecord.Parser);
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Pirce != 0F) {
                // Same fixed cost as in ResGetBuyBankPage: 1 tag byte + 4 float bytes.
                size += 1 + 4;
            }
            if (AddVipExp != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddVipExp);
            }
            size += recordList_.CalculateSize(_repeated_recordList_codec);
            if (LeftTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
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
                        if (reqStatus_ == null) {
                            reqStatus_ = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 21: {
                        Pirce = input.ReadFloat();
                        break;
                    }
                    case 24: {
                        AddVipExp = input.ReadInt32();
                        break;
                    }
                    case 34: {
                        // Each tag-34 entry appends one DateCardRecord.
                        recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
                        break;
                    }
                    case 40: {
                        LeftTime = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Has seven fields. All are scalars except the nested ReqStatus, so every field except field 1
    /// is either a single varint or a fixed float.
    /// </summary>
    public sealed class ResBigMonthCardData : pb::IMessage {

        public ResBigMonthCardData() {
            
        }
        
        private static readonly pb::MessageParser<ResBigMonthCardData> _parser = new pb::MessageParser<ResBigMonthCardData>(() => new ResBigMonthCardData());

        public const int ReqStatusFieldNumber = 1;
        public const int PirceFieldNumber = 2;
        public const int ImmediatelyGetFieldNumber = 3;
        public const int AddVipExpFieldNumber = 4;
        public const int DailyGetFieldNumber = 5;
        public const int ContinuesDateFieldNumber = 6;
        public const int LeftTimeFieldNumber = 7;

        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        private float pirce_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Pirce {
            get { return pirce_; }
            set {
                pirce_ = value;
            }
        }
        
        private int immediatelyGet_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ImmediatelyGet {
            get { return immediatelyGet_; }
            set {
                immediatelyGet_ = value;
            }
        }
        
        private int addVipExp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AddVipExp {
            get { return addVipExp_; }
            set {
                addVipExp_ = value;
            }
        }
        
        private int dailyGet_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DailyGet {
            get { return dailyGet_; }
            set {
                dailyGet_ = value;
            }
        }
        
        private int continuesDate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ContinuesDate {
            get { return continuesDate_; }
            set {
                continuesDate_ = value;
            }
        }
        
        private long leftTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long LeftTime {
            get { return leftTime_; }
            set {
                leftTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResBigMonthCardData> Parser { get { return _parser; } }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (Pirce != 0F) {
                output.WriteRawTag(21);
                output.WriteFloat(Pirce);
            }
            if (ImmediatelyGet != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(ImmediatelyGet);
            }
            if (AddVipExp != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(AddVipExp);
            }
            if (DailyGet != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(DailyGet);
            }
            if (ContinuesDate != 0) {
                // 48 = (6 << 3) | 0, a varint entry for field 6.
                output.WriteRawTag(48);
                output.WriteInt32(ContinuesDate);
            }
            if (LeftTime != 0L) {
                // 56 = (7 << 3) | 0, a 64-bit varint entry.
                output.WriteRawTag(56);
                output.WriteInt64(LeftTime);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Pirce != 0F) {
                // A non-zero Pirce always adds 5 bytes: one tag and four float bytes.
                size += 1 + 4;
            }
            if (ImmediatelyGet != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
            }
            if (AddVipExp != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddVipExp);
            }
            if (DailyGet != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyGet);
            }
            if (ContinuesDate != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinuesDate);
            }
            if (LeftTime != 0L) {
                // A LeftTime of 86400 adds 1 + 3 = 4 bytes. A negative value adds 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Any tag not listed, including a field sent with the wrong wire type, is
                        // skipped, so these seven fields keep their previous values.
                        input.SkipLastField();
                        break;
                    case 10: {
                        if (reqStatus_ == null) {
                            reqStatus_ = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 21: {
                        Pirce = input.ReadFloat();
                        break;
                    }
                    case 24: {
                        ImmediatelyGet = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        AddVipExp = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        DailyGet = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        // 48 carries field 6. The last entry read wins.
                        ContinuesDate = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        LeftTime = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

}
