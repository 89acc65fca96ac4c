/*
 * Carries a halo level-up request for one pet as a Protocol Buffers message with a string user ID
 * and two int32 IDs. Parser supplies fresh instances for decoding. WriteTo and CalculateSize walk
 * the same three fields under the same rule: an empty string or a zero is left out. MergeFrom
 * reads the fields back by their raw tag values. CalculateSize has to agree byte for byte with
 * what WriteTo emits, so a change to one needs the same change in the other.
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
    public sealed class ReqPetHaloLevelUp : pb::IMessage {
        /// <summary>
        /// One parser per type; its factory yields a message with UserId "" and both IDs 0, which
        /// MergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<ReqPetHaloLevelUp> _parser = new pb::MessageParser<ReqPetHaloLevelUp>(() => new ReqPetHaloLevelUp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqPetHaloLevelUp> Parser { get { return _parser; } }

        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        /// <summary>
        ///  玩家ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // Null is refused with an ArgumentNullException, so WriteTo and CalculateSize can
                // read UserId.Length without a null check.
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Tag 10 is (1 << 3) | 2, field 1 as length-delimited; an empty string is skipped, and
            // a reader gets the same "" default either way.
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (UserPetId != 0) {
                // 16 is (2 << 3) | 0, a varint; a negative ID still encodes, but as a ten-byte
                // varint.
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            if (HaloId != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(HaloId);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // Mirrors WriteTo: one tag byte plus the string size, which includes its length
            // prefix, so "abc" adds 1 + 1 + 3 = 5.
            if (UserId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (HaloId != 0) {
                // HaloId 300 needs a two-byte varint, so this adds 3; HaloId 5 adds 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(HaloId);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop; tags not listed below,
            // including a known field number sent with another wire type, go to SkipLastField and
            // are dropped.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // A repeated field overwrites the earlier value, so the last one wins;
                        // fields absent from the input keep whatever the message already held.
                        UserId = input.ReadString();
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
                }
            }
        }

    }

}

#endregion Designer generated code
