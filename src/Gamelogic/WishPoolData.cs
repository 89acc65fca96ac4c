/*
 * Defines three message classes with protocol buffer encoding: WishPoolReward pairs a
 * CommonRewardData with a flag, ReqWishPoolDataOperation carries one integer, and
 * ResGetWishPoolData holds a status, several integers, one int64, a list of WishPoolReward entries
 * and two more integers. Each class writes its fields in field-number order, leaves out nulls,
 * zeros and false, and decodes by switching on tags until the input ends. ResGetWishPoolData keeps
 * its entries in a RepeatedField and hands their encoding to a shared static codec built on
 * WishPoolReward.Parser, so it depends on that class for both reading and writing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
    public sealed class WishPoolReward : pb::IMessage {
        private static readonly pb::MessageParser<WishPoolReward> _parser = new pb::MessageParser<WishPoolReward>(() => new WishPoolReward());
        public const int RewardDataFieldNumber = 1;
        /// <summary>
        /// Null means there is no reward data; WriteTo and CalculateSize then skip field 1, and
        /// MergeFrom creates the object when tag 10 appears.
        /// </summary>
        private CommonRewardData rewardData_;
        public const int IsUserfulFieldNumber = 2;
        private bool isUserful_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<WishPoolReward> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CommonRewardData RewardData {
            get { return rewardData_; }
            set {
                rewardData_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsUserful {
            get { return isUserful_; }
            set {
                isUserful_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (rewardData_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(RewardData);
            }
            if (IsUserful != false) {
                output.WriteRawTag(16);
                // Only true is written, as tag 16 (field 2, varint) followed by a single byte 1;
                // false is the default and takes no space.
                output.WriteBool(IsUserful);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (rewardData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
            }
            if (IsUserful != false) {
                // A true bool has a fixed cost of one tag byte plus one value byte, which matches
                // what WriteBool emits without calling a size helper.
                size += 1 + 1;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                            if (rewardData_ == null) {
                                rewardData_ = new CommonRewardData();
                            }
                            // ReadMessage merges into an existing CommonRewardData, so a second
                            // field 1 combines with the first rather than replacing it.
                            input.ReadMessage(rewardData_);
                            break;
                        }
                    case 16: {
                            IsUserful = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
    public sealed class ReqWishPoolDataOperation : pb::IMessage {
        private static readonly pb::MessageParser<ReqWishPoolDataOperation> _parser = new pb::MessageParser<ReqWishPoolDataOperation>(() => new ReqWishPoolDataOperation());
        public const int PlateTypeFieldNumber = 1;
        private int plateType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqWishPoolDataOperation> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PlateType {
            get { return plateType_; }
            set {
                plateType_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (PlateType != 0) {
                // Tag 8 is field 1 with the varint wire type; because this is the only field, a
                // PlateType of 0 encodes to zero bytes and CalculateSize returns 0.
                output.WriteRawTag(8);
                output.WriteInt32(PlateType);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (PlateType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlateType);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                            // Empty input never enters the loop and leaves PlateType at 0.
                            PlateType = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    public sealed class ResGetWishPoolData : pb::IMessage {
        private static readonly pb::MessageParser<ResGetWishPoolData> _parser = new pb::MessageParser<ResGetWishPoolData>(() => new ResGetWishPoolData());
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public const int RefreshCostFieldNumber = 2;
        private int refreshCost_;
        public const int NextFreeRefreshLeftSecFieldNumber = 3;
        /// <summary>
        /// Stored as an int64 and written with WriteInt64 under tag 24 (field 3, varint), which is
        /// why its checks compare against 0L.
        /// </summary>
        private long nextFreeRefreshLeftSec_;
        public const int OnecePriceFieldNumber = 4;
        private int onecePrice_;
        public const int TencePriceFieldNumber = 5;
        private int tencePrice_;
        public const int WishPoolRewardListFieldNumber = 6;
        /// <summary>
        /// A single codec is shared by all instances: tag 50 is field 6, length-delimited, and each
        /// element is read through WishPoolReward.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.WishPoolReward> _repeated_wishPoolRewardList_codec
            = pb::FieldCodec.ForMessage(50, global::Gamelogic.WishPoolReward.Parser);
        /// <summary>
        /// The list is readonly and never null, and the property has no setter, so callers add or
        /// remove entries on this same list instead of assigning a new one.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.WishPoolReward> wishPoolRewardList_ = new pbc::RepeatedField<global::Gamelogic.WishPoolReward>();
        public const int CallCostItemIdFieldNumber = 7;
        private int callCostItemId_;
        public const int PlateTypeFieldNumber = 8;
        private int plateType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResGetWishPoolData> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RefreshCost {
            get { return refreshCost_; }
            set {
                refreshCost_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long NextFreeRefreshLeftSec {
            get { return nextFreeRefreshLeftSec_; }
            set {
                nextFreeRefreshLeftSec_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int OnecePrice {
            get { return onecePrice_; }
            set {
                onecePrice_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TencePrice {
            get { return tencePrice_; }
            set {
                tencePrice_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<WishPoolReward> WishPoolRewardList {
            get { return wishPoolRewardList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CallCostItemId {
            get { return callCostItemId_; }
            set {
                callCostItemId_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PlateType {
            get { return plateType_; }
            set {
                plateType_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (RefreshCost != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(RefreshCost);
            }
            if (NextFreeRefreshLeftSec != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(NextFreeRefreshLeftSec);
            }
            if (OnecePrice != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(OnecePrice);
            }
            if (TencePrice != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(TencePrice);
            }
            // Writes each entry as its own tag 50 followed by a length prefix and body, in list
            // order, and writes nothing for an empty list; the call sits between fields 5 and 7 to
            // keep field-number order.
            wishPoolRewardList_.WriteTo(output, _repeated_wishPoolRewardList_codec);
            if (CallCostItemId != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(CallCostItemId);
            }
            if (PlateType != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(PlateType);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (RefreshCost != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
            }
            if (NextFreeRefreshLeftSec != 0L) {
                // A positive int64 up to 127 takes 1 varint byte and a negative one takes 10; for
                // example, 3600 takes 2 bytes, so the field adds 1 + 2 = 3.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextFreeRefreshLeftSec);
            }
            if (OnecePrice != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(OnecePrice);
            }
            if (TencePrice != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TencePrice);
            }
            // For every entry this adds one tag byte plus the entry's length-prefixed size; two
            // entries of 4 and 6 bytes add (1 + 1 + 4) + (1 + 1 + 6) = 14.
            size += wishPoolRewardList_.CalculateSize(_repeated_wishPoolRewardList_codec);
            if (CallCostItemId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CallCostItemId);
            }
            if (PlateType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlateType);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        // Any tag not listed, such as field 6 sent as a varint, is skipped by
                        // SkipLastField.
                        input.SkipLastField();
                        break;
                    case 10: {
                            if (reqStatus_ == null) {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16: {
                            RefreshCost = input.ReadInt32();
                            break;
                        }
                    case 24: {
                            NextFreeRefreshLeftSec = input.ReadInt64();
                            break;
                        }
                    case 32: {
                            OnecePrice = input.ReadInt32();
                            break;
                        }
                    case 40: {
                            TencePrice = input.ReadInt32();
                            break;
                        }
                    case 50: {
                            // AddEntriesFrom parses the entry at this tag, plus any directly
                            // following entries with the same tag, and appends them; the list is
                            // not cleared, so merging into a filled object adds to the entries
                            // already present.
                            wishPoolRewardList_.AddEntriesFrom(input, _repeated_wishPoolRewardList_codec);
                            break;
                        }
                    case 56: {
                            CallCostItemId = input.ReadInt32();
                            break;
                        }
                    case 64: {
                            // PlateType is field 8 (tag 64) here but field 1 (tag 8) in
                            // ReqWishPoolDataOperation, so the bytes of one class do not decode
                            // into the same value in the other.
                            PlateType = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
