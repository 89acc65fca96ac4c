/*
 * Reports the result of a pet talent exchange as a Protocol Buffers message. It carries a status
 * sub-message, the pet ID, a repeated list of PetTalentData, the gold spent as a double and the
 * consumed item as GoodData. The list is handled through one static codec for writing, sizing and
 * reading. Field numbers run 1 to 5 but the item and gold members are declared out of that order,
 * so WriteTo's order, not the declaration order, sets the byte layout.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

    /// <summary>
    ///  返回升级天赋
    /// </summary>
    public sealed class ResPetTalentExchange : pb::IMessage {
        private static readonly pb::MessageParser<ResPetTalentExchange> _parser = new pb::MessageParser<ResPetTalentExchange>(() => new ResPetTalentExchange());
        /// <summary>
        /// Codec built with tag 26 = (3 &lt;&lt; 3) | 2, so each PetTalentData goes out as its own
        /// length-delimited record under field 3 and is parsed with PetTalentData.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.PetTalentData> _repeated_talentList_codec
            = pb::FieldCodec.ForMessage(26, global::Gamelogic.PetTalentData.Parser);
        /// <summary>
        /// Readonly and never null; TalentList returns this one instance, so callers add to or
        /// clear it instead of assigning a new list.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.PetTalentData> talentList_ = new pbc::RepeatedField<global::Gamelogic.PetTalentData>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResPetTalentExchange> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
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

        public const int TalentListFieldNumber = 3;
        /// <summary>
        ///  宠物天赋列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.PetTalentData> TalentList {
            // No setter exists; the list can only be changed through its own methods.
            get { return talentList_; }
        }

        /// <summary>
        /// Declared before Gold but numbered 5, so WriteTo emits Gold (field 4) first and the
        /// output stays in field-number order.
        /// </summary>
        public const int ItemDataFieldNumber = 5;
        private global::Gamelogic.GoodData itemData_;
        /// <summary>
        ///  消耗道具
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData ItemData {
            get { return itemData_; }
            set {
                itemData_ = value;
            }
        }

        public const int GoldFieldNumber = 4;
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
            // 10 = (1 << 3) | 2; skipped entirely when the status is null.
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            // Writes nothing for an empty list; three talents give three separate tag-26 records,
            // one per element.
            talentList_.WriteTo(output, _repeated_talentList_codec);
            if (Gold != 0D) {
                // 33 = (4 << 3) | 1, a fixed 64-bit double; -0.0 equals 0D and is not written.
                output.WriteRawTag(33);
                output.WriteDouble(Gold);
            }
            if (itemData_ != null) {
                // 42 = (5 << 3) | 2 for the GoodData item.
                output.WriteRawTag(42);
                output.WriteMessage(ItemData);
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
            // Adds a tag byte and a length prefix for every element, not one for the whole list;
            // an empty list adds 0.
            size += talentList_.CalculateSize(_repeated_talentList_codec);
            // These terms come in a different order from WriteTo, which is harmless because only
            // their sum is returned.
            if (itemData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
            }
            if (Gold != 0D) {
                // Gold is always 1 tag byte + 8 value bytes = 9 when non-zero.
                size += 1 + 8;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Reads tags until ReadTag returns 0; each case below consumes one field.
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
                    case 26: {
                        // Appends, so decoding into a message that already holds talents keeps
                        // them and adds the new ones after.
                        talentList_.AddEntriesFrom(input, _repeated_talentList_codec);
                        break;
                    }
                    case 33: {
                        // A second Gold record replaces the first; the value is read as a raw
                        // 8-byte double.
                        Gold = input.ReadDouble();
                        break;
                    }
                    case 42: {
                        // ItemData is created only if absent, so repeated tag-42 records merge
                        // into one object.
                        if (itemData_ == null) {
                            itemData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(itemData_);
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
