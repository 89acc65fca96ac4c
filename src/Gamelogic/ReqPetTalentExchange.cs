/*
 * Carries a talent request for one pet as a Protocol Buffers message made of a string user ID, a
 * pet ID and a talent ID. Its layout matches the halo request in this document, with the talent ID
 * in field 3. WriteTo and CalculateSize share one skip-if-default test per field, which keeps the
 * reported size equal to the bytes written. MergeFrom fills an instance from a stream until
 * ReadTag signals the end.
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
    public sealed class ReqPetTalentExchange : pb::IMessage {
        /// <summary>
        /// Static parser shared by all callers; each parse creates a new message through the lambda
        /// and does not reuse one.
        /// </summary>
        private static readonly pb::MessageParser<ReqPetTalentExchange> _parser = new pb::MessageParser<ReqPetTalentExchange>(() => new ReqPetTalentExchange());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqPetTalentExchange> Parser { get { return _parser; } }

        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        /// <summary>
        ///  玩家ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // Passing null throws instead of storing it, so UserId is never null, even on a
                // decoded message.
                userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Empty IDs are not written at all; tag 10 marks field 1 as length-delimited.
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            // A TalentId of 0 is indistinguishable on the wire from one never set.
            if (TalentId != 0) {
                // 24 is (3 << 3) | 0, a varint int32.
                output.WriteRawTag(24);
                output.WriteInt32(TalentId);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // The tag costs 1 byte because every field number here is below 16.
            if (UserId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserPetId != 0) {
                // UserPetId 127 fits one varint byte and adds 2; 128 needs two and adds 3; any
                // negative value needs ten and adds 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (TalentId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentId);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Reads tag after tag until ReadTag gives 0; each case consumes exactly one field's
            // value.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown fields are skipped and discarded, so they are lost if this
                        // message is re-encoded.
                        input.SkipLastField();
                        break;
                    case 10: {
                        UserId = input.ReadString();
                        break;
                    }
                    case 16: {
                        UserPetId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        // A second tag-24 entry replaces the first TalentId.
                        TalentId = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
