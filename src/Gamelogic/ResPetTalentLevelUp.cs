/*
 * Reports the result of a pet talent level-up as a Protocol Buffers message. It holds a status
 * sub-message, the pet and talent IDs, the talent's data as a PetTalentData sub-message, the
 * consumed item as GoodData and the gold spent as a double. WriteTo emits fields 1 to 6 in order
 * and skips nulls and zeros, and CalculateSize mirrors those tests one for one. MergeFrom
 * dispatches on raw tags and merges into any sub-message that already exists rather than replacing
 * it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

    /// <summary>
    ///  请求升级天赋
    /// </summary>
    public sealed class ResPetTalentLevelUp : pb::IMessage {
        /// <summary>
        /// Parsing always starts from a new instance whose sub-messages are null and scalars zero.
        /// </summary>
        private static readonly pb::MessageParser<ResPetTalentLevelUp> _parser = new pb::MessageParser<ResPetTalentLevelUp>(() => new ResPetTalentLevelUp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResPetTalentLevelUp> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null until set or until tag 10 is decoded; while null it is neither written nor counted
        /// in the size.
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

        public const int TalentIdFieldNumber = 3;
        private int talentId_;
        /// <summary>
        ///  天赋ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TalentId {
            get { return talentId_; }
            set {
                talentId_ = value;
            }
        }

        public const int TalentFieldNumber = 4;
        /// <summary>
        /// Field 4, a PetTalentData sub-message; null until assigned or until tag 34 is decoded,
        /// and left off the wire while null.
        /// </summary>
        private PetTalentData talent_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PetTalentData Talent {
            get { return talent_; }
            set {
                talent_ = value;
            }
        }

        public const int ItemDataFieldNumber = 5;
        private GoodData itemData_;
        /// <summary>
        ///  消耗的道具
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
        /// Fixed 8-byte encoding, so the size is the same for 1 and for 1e9.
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
            // 10 = (1 << 3) | 2; WriteMessage writes the status's length before its bytes.
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            if (TalentId != 0) {
                // 24 = (3 << 3) | 0; a TalentId of 0 is not sent.
                output.WriteRawTag(24);
                output.WriteInt32(TalentId);
            }
            if (talent_ != null) {
                // 34 = (4 << 3) | 2, the nested PetTalentData.
                output.WriteRawTag(34);
                output.WriteMessage(Talent);
            }
            if (itemData_ != null) {
                // 42 = (5 << 3) | 2, the nested GoodData.
                output.WriteRawTag(42);
                output.WriteMessage(ItemData);
            }
            if (Gold != 0D) {
                // 49 = (6 << 3) | 1, a fixed 64-bit double; NaN is unequal to 0D and is written.
                output.WriteRawTag(49);
                output.WriteDouble(Gold);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (TalentId != 0) {
                // TalentId 50 fits one varint byte, adding 2; 20000 needs three bytes, adding 4.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentId);
            }
            if (talent_ != null) {
                // One tag byte, a varint length and the talent's own size; an empty PetTalentData
                // still costs 2.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Talent);
            }
            if (itemData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
            }
            if (Gold != 0D) {
                // The 8 matches WriteDouble's fixed width; together with the tag, 9 bytes.
                size += 1 + 8;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // A 0 tag ends the loop; unknown tags, or a known field with a mismatched wire type,
            // are skipped and lost.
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
                    case 16: {
                        UserPetId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        TalentId = input.ReadInt32();
                        break;
                    }
                    case 34: {
                        // Talent is created on its first tag-34 record; later ones merge into it
                        // field by field.
                        if (talent_ == null) {
                            talent_ = new PetTalentData();
                        }
                        input.ReadMessage(talent_);
                        break;
                    }
                    case 42: {
                        // Same create-once rule for ItemData, so an instance assigned before
                        // decoding is updated in place.
                        if (itemData_ == null) {
                            itemData_ = new GoodData();
                        }
                        input.ReadMessage(itemData_);
                        break;
                    }
                    case 49: {
                        // The last Gold record read wins.
                        Gold = input.ReadDouble();
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
