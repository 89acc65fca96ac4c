/*
 * Reports the result of a pet halo level-up as a Protocol Buffers message. It carries a status
 * sub-message, the pet and halo IDs, the halo level, the consumed item as a GoodData sub-message
 * and the gold spent as a double. WriteTo emits sub-messages only when non-null and scalars only
 * when non-zero, and CalculateSize runs the same tests so its total equals WriteTo's output.
 * MergeFrom creates each sub-message the first time its tag appears and merges later occurrences
 * into that same instance.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

    /// <summary>
    ///  请求升级光环
    /// </summary>
    public sealed class ResPetHaloLevelUp : pb::IMessage {
        /// <summary>
        /// Each parse starts from a new message, so both sub-messages begin as null and are created
        /// only if their tags arrive.
        /// </summary>
        private static readonly pb::MessageParser<ResPetHaloLevelUp> _parser = new pb::MessageParser<ResPetHaloLevelUp>(() => new ResPetHaloLevelUp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResPetHaloLevelUp> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means no status; it is then left off the wire, and after decoding it stays null
        /// unless tag 10 was seen.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>
        ///  请求结果状态
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        public const int UserPetIdFieldNumber = 2;
        private int userPetId_;
        /// <summary>
        ///  玩家宠物ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int UserPetId {
            get { return userPetId_; }
            set {
                userPetId_ = value;
            }
        }

        public const int HaloIdFieldNumber = 3;
        private int haloId_;
        /// <summary>
        ///  光环ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int HaloId {
            get { return haloId_; }
            set {
                haloId_ = value;
            }
        }

        public const int HaloLevelFieldNumber = 4;
        private int haloLevel_;
        /// <summary>
        ///  光环等级
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int HaloLevel {
            get { return haloLevel_; }
            set {
                haloLevel_ = value;
            }
        }

        public const int ItemDataFieldNumber = 5;
        /// <summary>
        /// Null when no item was sent, and the setter accepts null, so readers must check before
        /// use.
        /// </summary>
        private GoodData itemData_;
        /// <summary>
        ///  消耗道具
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GoodData ItemData {
            get { return itemData_; }
            set {
                itemData_ = value;
            }
        }

        public const int GoldFieldNumber = 6;
        /// <summary>
        /// Sent as a fixed 64-bit value, so its encoded size does not depend on the amount.
        /// </summary>
        private double gold_;
        /// <summary>
        ///  消耗的金币
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // 10 = (1 << 3) | 2; WriteMessage writes the status's length prefix before its own
            // bytes.
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            if (HaloId != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(HaloId);
            }
            // 32 = (4 << 3) | 0; a level of 0 is not written and reads back as 0.
            if (HaloLevel != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(HaloLevel);
            }
            if (itemData_ != null) {
                // 42 = (5 << 3) | 2, the length-delimited GoodData.
                output.WriteRawTag(42);
                output.WriteMessage(ItemData);
            }
            // -0.0 compares equal to 0D and is dropped, while NaN is unequal to 0D and is written.
            if (Gold != 0D) {
                // 49 = (6 << 3) | 1; wire type 1 marks a fixed 64-bit double.
                output.WriteRawTag(49);
                output.WriteDouble(Gold);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                // ComputeMessageSize covers the nested bytes plus their length prefix, so an empty
                // status still costs 1 tag + 1 length byte = 2.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (HaloId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(HaloId);
            }
            if (HaloLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(HaloLevel);
            }
            if (itemData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
            }
            if (Gold != 0D) {
                // A double is always 8 bytes after its one-byte tag, so Gold 150.5 adds exactly 9.
                size += 1 + 8;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Reads until ReadTag returns 0; unknown tags and known numbers with an unexpected
            // wire type are skipped.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Creating the status only when absent lets several tag-10 records merge
                        // into one object instead of the last replacing the rest.
                        if (reqStatus_ == null) {
                            reqStatus_ = new ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 16: {
                        UserPetId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        HaloId = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        HaloLevel = input.ReadInt32();
                        break;
                    }
                    case 42: {
                        // Same in-place merge: if ItemData was set before decoding, that object is
                        // modified, not replaced.
                        if (itemData_ == null) {
                            itemData_ = new GoodData();
                        }
                        input.ReadMessage(itemData_);
                        break;
                    }
                    case 49: {
                        // Only tag 49 reaches this; a field 6 sent with any other wire type is
                        // skipped by the default case.
                        Gold = input.ReadDouble();
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
