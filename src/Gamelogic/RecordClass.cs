/*
 * Defines three top-level protocol buffer messages, two of them with nested message types, each
 * coded directly against the Google.Protobuf runtime with the same three-method pattern.
 * CalculateSize predicts the exact byte count, WriteTo emits each non-default field as a tag
 * followed by its value, and MergeFrom loops over incoming tags until ReadTag returns 0,
 * dispatching on each tag and skipping the ones it does not know. Each tag is the field number
 * shifted left three bits plus a wire type, so the FieldNumber constants and the tag literals in
 * all three methods must change together. A static Parser per type supplies an empty instance for
 * the runtime to merge into, and the outer lists use static FieldCodec instances that fix their
 * element tag.
 */
using System;

namespace Gamelogic
{
    /// <summary>
    /// Response carrying a status, a list of DiamondRecord entries and an optional activity
    /// summary. A null status or activity is left out on the wire, and it stays null after parsing
    /// bytes that lack it.
    /// </summary>
    public sealed class ResGetDiamondBuyPage : Google.Protobuf.IMessage
    {
        #region Nested types
        /// <summary>
        /// Holds the nested message types so their names sit under the outer message, following
        /// protobuf's nested-type layout.
        /// </summary>
        public static class Types
        {
            /// <summary>
            /// One purchasable entry with five numeric fields and a description string. Zero
            /// numbers and an empty string are never written, and they read back as those same
            /// defaults.
            /// </summary>
            public sealed class DiamondRecord : Google.Protobuf.IMessage
            {
                #region Properties
                public int Id { get; set; }
                public float Price { get; set; }
                public int Amount { get; set; }
                public int Multi { get; set; }
                public int ExGot { get; set; }
                /// <summary>
                /// The backing field starts as an empty string, so TypeDes.Length in WriteTo and
                /// CalculateSize never meets null. The setter throws ArgumentNullException on null
                /// instead of storing it.
                /// </summary>
                public string TypeDes
                {
                    get { return typeDes_; }
                    set
                    {
                        typeDes_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }
                #endregion

                #region Methods
                /// <summary>
                /// Fields are written in ascending field-number order. Each tag is (field &lt;&lt;
                /// 3) | wire type: Id's 8 is field 1 as a varint, Price's 21 is field 2 as fixed
                /// 32-bit, and TypeDes's 50 is field 6 as length-delimited.
                /// </summary>
                public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
                    if (Id != 0) {
                        output.WriteRawTag(8);
                        output.WriteInt32(Id);
                    }
                    // Under C# float comparison a negative zero equals 0F and is skipped, while
                    // NaN is unequal to it and is written.
                    if (Price != 0F) {
                        output.WriteRawTag(21);
                        output.WriteFloat(Price);
                    }
                    if (Amount != 0) {
                        output.WriteRawTag(24);
                        output.WriteInt32(Amount);
                    }
                    if (Multi != 0) {
                        output.WriteRawTag(32);
                        output.WriteInt32(Multi);
                    }
                    if (ExGot != 0) {
                        output.WriteRawTag(40);
                        output.WriteInt32(ExGot);
                    }
                    if (TypeDes.Length != 0) {
                        output.WriteRawTag(50);
                        output.WriteString(TypeDes);
                    }
                }

                /// <summary>
                /// Must count exactly the bytes WriteTo emits, because a parent message writes this
                /// number as the length prefix. Each present field costs one tag byte plus its
                /// value; for example, Id = 300 adds 1 + 2 = 3, and a negative int32 takes the full
                /// 10 varint bytes.
                /// </summary>
                public int CalculateSize()
                {
                    int size = 0;
                    if (Id != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
                    }
                    if (Price != 0F) {
                        // Floats are fixed 32-bit on the wire, so any non-zero Price adds 1 tag
                        // byte plus 4 value bytes, whatever its magnitude.
                        size += 1 + 4;
                    }
                    if (Amount != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Amount);
                    }
                    if (Multi != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Multi);
                    }
                    if (ExGot != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ExGot);
                    }
                    if (TypeDes.Length != 0) {
                        // ComputeStringSize counts the UTF-8 byte length plus its varint prefix,
                        // so "abc" adds 1 + 1 + 3 = 5.
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TypeDes);
                    }
                    return size;
                }

                /// <summary>
                /// Reads until ReadTag returns 0, which happens at end of input or at the end of
                /// the length-limited region when this is parsed as a nested message. A repeated
                /// tag overwrites the earlier value, so the last occurrence wins.
                /// </summary>
                public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            // Unknown tags are skipped and not kept, so re-serialising drops them.
                            // This includes a known field number sent with a different wire type.
                            default:
                                input.SkipLastField();
                                break;
                            case 8: {
                                Id = input.ReadInt32();
                                break;
                            }
                            // Tag 21 requires Price to arrive as fixed32. A varint encoding of
                            // field 2 would fall to the default branch and be discarded.
                            case 21: {
                                Price = input.ReadFloat();
                                break;
                            }
                            case 24: {
                                Amount = input.ReadInt32();
                                break;
                            }
                            case 32: {
                                Multi = input.ReadInt32();
                                break;
                            }
                            case 40: {
                                ExGot = input.ReadInt32();
                                break;
                            }
                            case 50: {
                                // ReadString decodes UTF-8 and returns a string rather than null,
                                // so the setter's null check passes.
                                TypeDes = input.ReadString();
                                break;
                            }
                        }
                    }
                }
                #endregion
                 #region Fields
                /// <summary>
                /// These field numbers form the tags above. Changing one requires changing the
                /// matching WriteRawTag argument and case label in every method.
                /// </summary>
                public const int IdFieldNumber = 1;
                public const int PriceFieldNumber = 2;
                public const int AmountFieldNumber = 3;
                public const int MultiFieldNumber = 4;
                public const int ExGotFieldNumber = 5;
                public const int TypeDesFieldNumber = 6;
                private string typeDes_ = "";
                #endregion

                 #region Constructors n Destructors
                public DiamondRecord()
                {
                }
                #endregion

                #region parser
                public static Google.Protobuf.MessageParser<DiamondRecord> Parser {
                    get { return _parser; }
                }

                /// <summary>
                /// Factory given to the runtime parser; each parse starts from a fresh default
                /// instance and fills it through MergeFrom.
                /// </summary>
                private static readonly Google.Protobuf.MessageParser<DiamondRecord> _parser = new Google.Protobuf.MessageParser<DiamondRecord>(() => new DiamondRecord());
                #endregion
            }

            /// <summary>
            /// Activity summary holding an icon id, a date-time kept as plain text and a seconds
            /// count stored as int64. All three follow the same default-omission rule.
            /// </summary>
            public sealed class DiamondActivitySimple : Google.Protobuf.IMessage
            {
                #region Properties
                public int IconId { get; set; }
                public string DateTime
                {
                    get { return dateTime_; }
                    set
                    {
                        dateTime_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }
                /// <summary>
                /// Written as an int64 varint, so a negative LeftSec is still sent and costs 10
                /// bytes.
                /// </summary>
                public long LeftSec { get; set; }
                #endregion

                #region Methods
                /// <summary>
                /// Tags 8, 18 and 24 are fields 1 to 3 with the varint, length-delimited and varint
                /// wire types.
                /// </summary>
                public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
                    if (IconId != 0) {
                        output.WriteRawTag(8);
                        output.WriteInt32(IconId);
                    }
                    if (DateTime.Length != 0) {
                        output.WriteRawTag(18);
                        output.WriteString(DateTime);
                    }
                    if (LeftSec != 0L) {
                        output.WriteRawTag(24);
                        output.WriteInt64(LeftSec);
                    }
                }

                public int CalculateSize()
                {
                    int size = 0;
                    if (IconId != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(IconId);
                    }
                    if (DateTime.Length != 0) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(DateTime);
                    }
                    if (LeftSec != 0L) {
                        // ComputeInt64Size grows with the value; for example, 3600 takes 2 bytes,
                        // so the field adds 3.
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LeftSec);
                    }
                    return size;
                }

                /// <summary>
                /// Fields absent from the input keep whatever value the instance already held, so
                /// merging into a reused object does not reset them.
                /// </summary>
                public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            default:
                                input.SkipLastField();
                                break;
                            case 8: {
                                IconId = input.ReadInt32();
                                break;
                            }
                            case 18: {
                                DateTime = input.ReadString();
                                break;
                            }
                            case 24: {
                                LeftSec = input.ReadInt64();
                                break;
                            }
                        }
                    }
                }
                #endregion
                 #region Fields
                public const int IconIdFieldNumber = 1;
                public const int DateTimeFieldNumber = 2;
                public const int LeftSecFieldNumber = 3;
                private string dateTime_ = "";
                #endregion

                 #region Constructors n Destructors
                public DiamondActivitySimple()
                {
                }
                #endregion

                #region parser
                public static Google.Protobuf.MessageParser<DiamondActivitySimple> Parser {
                    get { return _parser; }
                }

                private static readonly Google.Protobuf.MessageParser<DiamondActivitySimple> _parser = new Google.Protobuf.MessageParser<DiamondActivitySimple>(() => new DiamondActivitySimple());
                #endregion
            }

        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter accepts null, which clears the field so WriteTo leaves it out.
        /// </summary>
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            set
            {
                reqStatus_ = value;
            }
        }
        /// <summary>
        /// Get-only: the list is created once with the object and is never null. Callers add or
        /// clear entries in place rather than replacing the list.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<Types.DiamondRecord> RecordList
        {
            get { return recordList_; }
        }
        public Types.DiamondActivitySimple ActivityData
        {
            get { return activityData_; }
            set
            {
                activityData_ = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the status as field 1, then each record as its own tag-18 length-prefixed block,
        /// then the activity as field 3. WriteMessage puts the nested CalculateSize result before
        /// the nested bytes as their length.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // The codec writes one tag and one length-prefixed DiamondRecord per element, and
            // nothing at all for an empty list.
            recordList_.WriteTo(output, _repeated_recordList_codec);
            if (activityData_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(ActivityData);
            }
        }

        /// <summary>
        /// A message field costs one tag byte plus ComputeMessageSize, which adds the varint length
        /// prefix to the nested size; for example, a nested size of 200 gives 1 + 2 + 200 = 203.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += recordList_.CalculateSize(_repeated_recordList_codec);
            if (activityData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ActivityData);
            }
            return size;
        }

        /// <summary>
        /// Nested messages are merged rather than replaced. If the field already holds an instance,
        /// ReadMessage merges the new bytes into it, so two field-1 occurrences combine field by
        /// field.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // The nested instance is created only when its tag appears, so a message
                        // missing from the input leaves the field null.
                        if (reqStatus_ == null) {
                            reqStatus_ = new ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 18: {
                        // Appends to the existing list, so merging into an object that already has
                        // records adds to them instead of replacing them.
                        recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
                        break;
                    }
                    case 26: {
                        if (activityData_ == null) {
                            activityData_ = new Types.DiamondActivitySimple();
                        }
                        input.ReadMessage(activityData_);
                        break;
                    }
                }
            }
        }
        #endregion
        #region Fields
        public const int ReqStatusFieldNumber = 1;
        public const int RecordListFieldNumber = 2;
        public const int ActivityDataFieldNumber = 3;
        private ReqStatus reqStatus_;
        private Types.DiamondActivitySimple activityData_;
        private readonly Google.Protobuf.Collections.RepeatedField<Types.DiamondRecord> recordList_ = new Google.Protobuf.Collections.RepeatedField<Types.DiamondRecord>();
        #endregion

        #region Constructors n Destructors
        public ResGetDiamondBuyPage()
        {
        }
        #endregion

        #region parser
        public static Google.Protobuf.MessageParser<ResGetDiamondBuyPage> Parser {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<ResGetDiamondBuyPage> _parser = new Google.Protobuf.MessageParser<ResGetDiamondBuyPage>(() => new ResGetDiamondBuyPage());
        /// <summary>
        /// Tag 18 is field 2, length-delimited; each element is parsed through
        /// DiamondRecord.Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<Types.DiamondRecord> _repeated_recordList_codec
            = Google.Protobuf.FieldCodec.ForMessage(18, Types.DiamondRecord.Parser);
        #endregion

    }

    /// <summary>
    /// Response with a status, a repeated ActivityRecord list, sign-page data, a flag, a packed int
    /// list and two small nested messages. It follows the same write, size and merge pattern as
    /// ResGetDiamondBuyPage.
    /// </summary>
    public sealed class ResGetWonderEnterData : Google.Protobuf.IMessage
    {
        #region Nested types
        public static class Types
        {
            /// <summary>
            /// Two-field message pairing a visibility flag with a seconds count. ExtremeMonthCard
            /// has the same layout and tags but is a separate type.
            /// </summary>
            public sealed class WholePowerRank : Google.Protobuf.IMessage
            {
                #region Properties
                public bool IsShow { get; set; }
                public long LeftSec { get; set; }
                #endregion

                #region Methods
                public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
                    if (IsShow != false) {
                        output.WriteRawTag(8);
                        output.WriteBool(IsShow);
                    }
                    if (LeftSec != 0L) {
                        output.WriteRawTag(16);
                        output.WriteInt64(LeftSec);
                    }
                }

                public int CalculateSize()
                {
                    int size = 0;
                    if (IsShow != false) {
                        // A bool is a one-byte varint, so a true IsShow always adds 1 tag byte
                        // plus 1 value byte.
                        size += 1 + 1;
                    }
                    if (LeftSec != 0L) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LeftSec);
                    }
                    return size;
                }

                /// <summary>
                /// Tag 8 is field 1 as a varint for IsShow, and 16 is field 2 as a varint for
                /// LeftSec; any other tag is skipped.
                /// </summary>
                public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            default:
                                input.SkipLastField();
                                break;
                            case 8: {
                                IsShow = input.ReadBool();
                                break;
                            }
                            case 16: {
                                LeftSec = input.ReadInt64();
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region Fields
                public const int IsShowFieldNumber = 1;
                public const int LeftSecFieldNumber = 2;
                #endregion

                #region Constructors n Destructors
                public WholePowerRank()
                {
                }
                #endregion

                #region parser
                public static Google.Protobuf.MessageParser<WholePowerRank> Parser {
                    get { return _parser; }
                }

                private static readonly Google.Protobuf.MessageParser<WholePowerRank> _parser = new Google.Protobuf.MessageParser<WholePowerRank>(() => new WholePowerRank());
                #endregion
            }

            /// <summary>
            /// Same fields, tags and sizes as WholePowerRank. Because the types are distinct, an
            /// instance of one cannot be assigned to the other's property.
            /// </summary>
            public sealed class ExtremeMonthCard : Google.Protobuf.IMessage
            {
                #region Properties
                public bool IsShow { get; set; }
                public long LeftSec { get; set; }
                #endregion

                #region Methods
                public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
                    if (IsShow != false) {
                        output.WriteRawTag(8);
                        output.WriteBool(IsShow);
                    }
                    if (LeftSec != 0L) {
                        output.WriteRawTag(16);
                        output.WriteInt64(LeftSec);
                    }
                }

                public int CalculateSize()
                {
                    int size = 0;
                    if (IsShow != false) {
                        size += 1 + 1;
                    }
                    if (LeftSec != 0L) {
                        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LeftSec);
                    }
                    return size;
                }

                public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            default:
                                input.SkipLastField();
                                break;
                            case 8: {
                                IsShow = input.ReadBool();
                                break;
                            }
                            case 16: {
                                LeftSec = input.ReadInt64();
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region Fields
                public const int IsShowFieldNumber = 1;
                public const int LeftSecFieldNumber = 2;
                #endregion

                #region Constructors n Destructors
                public ExtremeMonthCard()
                {
                }
                #endregion

                #region parser
                public static Google.Protobuf.MessageParser<ExtremeMonthCard> Parser {
                    get { return _parser; }
                }

                private static readonly Google.Protobuf.MessageParser<ExtremeMonthCard> _parser = new Google.Protobuf.MessageParser<ExtremeMonthCard>(() => new ExtremeMonthCard());
                #endregion
            }

        }
        #endregion

        #region Properties
        /// <summary>
        /// Null clears the status; WriteTo and CalculateSize both test the backing field, so they
        /// stay in agreement.
        /// </summary>
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            set
            {
                reqStatus_ = value;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<ActivityRecord> RecordList
        {
            get { return recordList_; }
        }
        public ResGetSignPageData SignPageData
        {
            get { return signPageData_; }
            set
            {
                signPageData_ = value;
            }
        }
        public bool IsInnerTestOpen { get; set; }
        /// <summary>
        /// Get-only list of int32 values, serialized packed under field 5 and never null.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<int> UserCardList
        {
            get { return userCardList_; }
        }
        public Types.WholePowerRank WholePowerRank
        {
            get { return wholePowerRank_; }
            set
            {
                wholePowerRank_ = value;
            }
        }
        public Types.ExtremeMonthCard ExtremeMonthCard
        {
            get { return extremeMonthCard_; }
            set
            {
                extremeMonthCard_ = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes fields 1 to 7 in ascending order. The two repeated fields go through their
        /// codecs, and the bool is written only when it is true.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            recordList_.WriteTo(output, _repeated_recordList_codec);
            if (signPageData_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(SignPageData);
            }
            if (IsInnerTestOpen != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsInnerTestOpen);
            }
            // With the packed codec, the whole list is written as one tag-42 block holding a
            // length and the concatenated varints. An empty list writes nothing.
            userCardList_.WriteTo(output, _repeated_userCardList_codec);
            if (wholePowerRank_ != null) {
                output.WriteRawTag(50);
                output.WriteMessage(WholePowerRank);
            }
            if (extremeMonthCard_ != null) {
                output.WriteRawTag(58);
                output.WriteMessage(ExtremeMonthCard);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += recordList_.CalculateSize(_repeated_recordList_codec);
            if (signPageData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SignPageData);
            }
            if (IsInnerTestOpen != false) {
                size += 1 + 1;
            }
            // For a packed list the size is one tag byte, a length varint and the sum of the
            // element varints; for example, the values 1, 2 and 300 give 1 + 1 + (1 + 1 + 2) = 6.
            size += userCardList_.CalculateSize(_repeated_userCardList_codec);
            if (wholePowerRank_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(WholePowerRank);
            }
            if (extremeMonthCard_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ExtremeMonthCard);
            }
            return size;
        }

        /// <summary>
        /// Same tag loop as the other messages. Lists append, nested messages merge into existing
        /// instances, and scalar fields take the last value seen.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        if (reqStatus_ == null) {
                            reqStatus_ = new ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 18: {
                        recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
                        break;
                    }
                    case 26: {
                        // Sign-page data is another response message, nested here as field 3 and
                        // merged into any instance already present.
                        if (signPageData_ == null) {
                            signPageData_ = new ResGetSignPageData();
                        }
                        input.ReadMessage(signPageData_);
                        break;
                    }
                    case 32: {
                        IsInnerTestOpen = input.ReadBool();
                        break;
                    }
                    // Tag 40 is field 5 as a single unpacked varint, and 42 is the packed block.
                    // Accepting both lets either encoding append to UserCardList; the codec tells
                    // the two forms apart by the tag.
                    case 40:
                    case 42: {
                        userCardList_.AddEntriesFrom(input, _repeated_userCardList_codec);
                        break;
                    }
                    case 50: {
                        if (wholePowerRank_ == null) {
                            wholePowerRank_ = new Types.WholePowerRank();
                        }
                        input.ReadMessage(wholePowerRank_);
                        break;
                    }
                    case 58: {
                        if (extremeMonthCard_ == null) {
                            extremeMonthCard_ = new Types.ExtremeMonthCard();
                        }
                        input.ReadMessage(extremeMonthCard_);
                        break;
                    }
                }
            }
        }
        #endregion
        #region Fields
        public const int ReqStatusFieldNumber = 1;
        public const int RecordListFieldNumber = 2;
        public const int SignPageDataFieldNumber = 3;
        public const int IsInnerTestOpenFieldNumber = 4;
        public const int UserCardListFieldNumber = 5;
        public const int WholePowerRankFieldNumber = 6;
        public const int ExtremeMonthCardFieldNumber = 7;
        private ReqStatus reqStatus_;
        private ResGetSignPageData signPageData_;
        private Types.WholePowerRank wholePowerRank_;
        private Types.ExtremeMonthCard extremeMonthCard_;
        private readonly Google.Protobuf.Collections.RepeatedField<ActivityRecord> recordList_ = new Google.Protobuf.Collections.RepeatedField<ActivityRecord>();
        private readonly Google.Protobuf.Collections.RepeatedField<int> userCardList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        #endregion

        #region Constructors n Destructors
        public ResGetWonderEnterData()
        {
        }
        #endregion

        #region parser
        public static Google.Protobuf.MessageParser<ResGetWonderEnterData> Parser {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<ResGetWonderEnterData> _parser = new Google.Protobuf.MessageParser<ResGetWonderEnterData>(() => new ResGetWonderEnterData());
        /// <summary>
        /// Tag 18 is field 2, length-delimited; each ActivityRecord is parsed through its own
        /// Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ActivityRecord> _repeated_recordList_codec
            = Google.Protobuf.FieldCodec.ForMessage(18, ActivityRecord.Parser);
        /// <summary>
        /// Tag 42 is field 5 with the length-delimited wire type, which selects the packed encoding
        /// when writing.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_userCardList_codec
            = Google.Protobuf.FieldCodec.ForInt32(42);
        #endregion

    }

    /// <summary>
    /// Request with a user id string and a gift id. Both are left out when empty or zero, so an
    /// all-default request serializes to zero bytes.
    /// </summary>
    public sealed class ReqGetCommonTimeGiftData : Google.Protobuf.IMessage
    {
        #region Properties
        /// <summary>
        /// The setter rejects null with ArgumentNullException; assign an empty string to clear the
        /// value.
        /// </summary>
        public string UserID
        {
            get { return userID_; }
            set
            {
                userID_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public int TimeGiftId { get; set; }
        #endregion

        #region Methods
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (UserID.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserID);
            }
            if (TimeGiftId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(TimeGiftId);
            }
        }

        /// <summary>
        /// A 10-character ASCII user id adds 1 tag + 1 length + 10 bytes = 12, and a TimeGiftId of
        /// 5 adds 1 + 1 = 2.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (UserID.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UserID);
            }
            if (TimeGiftId != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TimeGiftId);
            }
            return size;
        }

        /// <summary>
        /// Tag 10 is field 1, length-delimited, for UserID, and 16 is field 2 as a varint for
        /// TimeGiftId. Later occurrences overwrite earlier ones.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        UserID = input.ReadString();
                        break;
                    }
                    case 16: {
                        TimeGiftId = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        #endregion
        #region Fields
        public const int UserIDFieldNumber = 1;
        public const int TimeGiftIdFieldNumber = 2;
        /// <summary>
        /// Starts as an empty string, so the Length checks never dereference null before a value is
        /// set.
        /// </summary>
        private string userID_ = "";
        #endregion

        #region Constructors n Destructors
        public ReqGetCommonTimeGiftData()
        {
        }
        #endregion

        #region parser
        /// <summary>
        /// The runtime parser creates an empty instance and fills it through MergeFrom, so fields
        /// absent from the bytes keep their defaults.
        /// </summary>
        public static Google.Protobuf.MessageParser<ReqGetCommonTimeGiftData> Parser {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<ReqGetCommonTimeGiftData> _parser = new Google.Protobuf.MessageParser<ReqGetCommonTimeGiftData>(() => new ReqGetCommonTimeGiftData());
        #endregion

    }
}
