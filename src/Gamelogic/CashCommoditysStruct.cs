/*
 * Defines two protobuf messages that each pair a list of CommonRewardData with a float Price,
 * integer fields and a Name string. Both work the same way. Properties hold the values, and
 * CalculateSize and WriteTo encode them in field-number order, leaving out scalars that are zero
 * and a Name that is empty. MergeFrom decodes a stream into an instance, which the static Parser
 * creates. The second class reuses numbers 1, 2, 3 and 6 from the first, puts RemainSec at number
 * 4 and has no 5 or 7, so each can read the other's bytes in part.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;


namespace Gamelogic
{
    /// <summary>
    /// Message with fields numbered 1 to 7. A new instance has an empty list, zero numbers and an
    /// empty Name, and WriteTo emits nothing for any of them.
    /// </summary>
    public sealed class CashCommoditys : IMessage
    {
        /// <summary>
        /// Shared parser: its factory gives ParseFrom a fresh instance, which ParseFrom then fills
        /// through MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<CashCommoditys> _parser = new Google.Protobuf.MessageParser<CashCommoditys>(() => new CashCommoditys());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<CashCommoditys> Parser { get { return _parser; } }

        public CashCommoditys() {
        }

        /// <summary>Field number for the "CommodityList" field.</summary>
        public const int CommodityListFieldNumber = 1;
        /// <summary>
        /// Codec for field 1 built with tag 10, which is (1 &lt;&lt; 3) | 2, the length-delimited
        /// wire type. Each CommonRewardData goes out as its own tagged, length-prefixed entry.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.CommonRewardData> _repeated_commodityList_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, global::Gamelogic.CommonRewardData.Parser);

        /// <summary>
        /// Readonly, so the list is never replaced, only changed in place. CommodityList hands out
        /// this same instance, and MergeFrom appends to it without clearing it first.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> commodityList_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> CommodityList {
            get { return commodityList_; }
        }

        /// <summary>Field number for the "Price" field.</summary>
        public const int PriceFieldNumber = 2;
        private float price_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Price {
            get { return price_; }
            set {
                price_ = value;
            }
        }

        /// <summary>Field number for the "DetailId" field.</summary>
        public const int DetailIdFieldNumber = 3;
        private int detailId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DetailId {
            get { return detailId_; }
            set {
                detailId_ = value;
            }
        }

        /// <summary>Field number for the "TimeLimit" field.</summary>
        public const int TimeLimitFieldNumber = 4;
        private int timeLimit_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TimeLimit {
            get { return timeLimit_; }
            set {
                timeLimit_ = value;
            }
        }

        /// <summary>Field number for the "TimeRemainder" field.</summary>
        public const int TimeRemainderFieldNumber = 5;
        private int timeRemainder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TimeRemainder {
            get { return timeRemainder_; }
            set {
                timeRemainder_ = value;
            }
        }

        /// <summary>Field number for the "Name" field.</summary>
        public const int NameFieldNumber = 6;
        /// <summary>
        /// Starts as an empty string, not null, because WriteTo and CalculateSize read Name.Length
        /// with no null check. The setter's CheckNotNull keeps that rule by throwing on null.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "DiscountShow" field.</summary>
        public const int DiscountShowFieldNumber = 7;
        private int discountShow_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DiscountShow {
            get { return discountShow_; }
            set {
                discountShow_ = value;
            }
        }

        /// <summary>
        /// Writes fields in ascending number order, each behind its precomputed one-byte tag. Zero
        /// scalars and an empty Name are left out, so a reader sees defaults for them. The bytes
        /// must match CalculateSize exactly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            commodityList_.WriteTo(output, _repeated_commodityList_codec);
            // Tag 21 is (2 << 3) | 5, the fixed 32-bit wire type. -0.0 compares equal to 0 and is
            // dropped, while NaN is not equal to 0 and is written.
            if (Price != 0F) {
                output.WriteRawTag(21);
                output.WriteFloat(Price);
            }
            if (DetailId != 0) {
                // Tag 24 is (3 << 3) | 0, a varint. Tags 32, 40 and 56 below follow the same rule
                // for fields 4, 5 and 7.
                output.WriteRawTag(24);
                output.WriteInt32(DetailId);
            }
            if (TimeLimit != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(TimeLimit);
            }
            if (TimeRemainder != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(TimeRemainder);
            }
            if (Name.Length != 0) {
                // Tag 50 is (6 << 3) | 2: the string goes out as a length prefix followed by its
                // UTF-8 bytes.
                output.WriteRawTag(50);
                output.WriteString(Name);
            }
            if (DiscountShow != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(DiscountShow);
            }
        }

        /// <summary>
        /// Totals the bytes WriteTo will emit, using the same skip tests. Every tag costs one byte
        /// here because each field number is below 16.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += commodityList_.CalculateSize(_repeated_commodityList_codec);
            if (Price != 0F) {
                // One tag byte plus a fixed four-byte float, whatever the value.
                size += 1 + 4;
            }
            if (DetailId != 0) {
                // The varint length depends on the value. DetailId 5 costs 1 + 1 = 2 bytes, 300
                // costs 1 + 2 = 3, and any negative value costs 1 + 10 = 11, since negative int32
                // values are sign-extended to ten bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(DetailId);
            }
            if (TimeLimit != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TimeLimit);
            }
            if (TimeRemainder != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TimeRemainder);
            }
            if (Name.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
            }
            if (DiscountShow != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(DiscountShow);
            }
            return size;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag returns 0 at the end of input, applying each known
        /// field on top of what the instance already holds. Unrecognised tags are skipped, not
        /// treated as errors.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Each tag 10 entry appends one more CommonRewardData, so merging the same
                        // bytes twice into one instance doubles the list.
                        commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
                        break;
                    }
                    case 21: {
                        // Scalars are simply overwritten, so if field 2 appears twice the later
                        // value wins.
                        Price = input.ReadFloat();
                        break;
                    }
                    case 24: {
                        DetailId = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        TimeLimit = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        TimeRemainder = input.ReadInt32();
                        break;
                    }
                    case 50: {
                        // Goes through the Name setter, so the non-null rule also holds after
                        // parsing.
                        Name = input.ReadString();
                        break;
                    }
                    case 56: {
                        DiscountShow = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Variant with fields 1 to 4 and 6. Bytes written by CashCommoditys decoded here put its
    /// TimeLimit into RemainSec and keep the list, Price, DetailId and Name. TimeRemainder and
    /// DiscountShow are skipped as unknown.
    /// </summary>
    public sealed class CashTaskCommoditys : global::Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<CashTaskCommoditys> _parser = new Google.Protobuf.MessageParser<CashTaskCommoditys>(() => new CashTaskCommoditys());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<CashTaskCommoditys> Parser { get { return _parser; } }

        public CashTaskCommoditys() {
        }

        /// <summary>Field number for the "CommodityList" field.</summary>
        public const int CommodityListFieldNumber = 1;
        /// <summary>
        /// Same tag 10 codec as in CashCommoditys, so both classes read each other's commodity
        /// lists.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.CommonRewardData> _repeated_commodityList_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, global::Gamelogic.CommonRewardData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> commodityList_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> CommodityList {
            get { return commodityList_; }
        }
        /// <summary>Field number for the "Price" field.</summary>
        public const int PriceFieldNumber = 2;
        private float price_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Price {
            get { return price_; }
            set {
                price_ = value;
            }
        }

        /// <summary>Field number for the "DetailId" field.</summary>
        public const int DetailIdFieldNumber = 3;
        private int detailId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DetailId {
            get { return detailId_; }
            set {
                detailId_ = value;
            }
        }

        /// <summary>Field number for the "RemainSec" field.</summary>
        public const int RemainSecFieldNumber = 4;
        private int remainSec_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RemainSec {
            get { return remainSec_; }
            set {
                remainSec_ = value;
            }
        }

        /// <summary>Field number for the "Name" field.</summary>
        public const int NameFieldNumber = 6;
        /// <summary>
        /// Same empty-not-null rule as in CashCommoditys, relied on by the Name.Length checks in
        /// WriteTo and CalculateSize.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            commodityList_.WriteTo(output, _repeated_commodityList_codec);
            if (Price != 0F) {
                output.WriteRawTag(21);
                output.WriteFloat(Price);
            }
            if (DetailId != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(DetailId);
            }
            // RemainSec uses tag 32, field 4, the slot that TimeLimit holds in CashCommoditys.
            if (RemainSec != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(RemainSec);
            }
            if (Name.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Name);
            }
        }

        /// <summary>
        /// Mirrors WriteTo field for field, so any change to a skip test or tag must be made in
        /// both methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += commodityList_.CalculateSize(_repeated_commodityList_codec);
            if (Price != 0F) {
                size += 1 + 4;
            }
            if (DetailId != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(DetailId);
            }
            if (RemainSec != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainSec);
            }
            if (Name.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
            }
            return size;
        }

        /// <summary>
        /// Same loop as CashCommoditys.MergeFrom. Tags 40 and 56 reach the default branch here and
        /// are skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
                        break;
                    }
                    case 21: {
                        Price = input.ReadFloat();
                        break;
                    }
                    case 24: {
                        DetailId = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        RemainSec = input.ReadInt32();
                        break;
                    }
                    case 50: {
                        Name = input.ReadString();
                        break;
                    }
                }
            }
        }
    }
}
