/*
 * Carries a talent level-up request as a Protocol Buffers message: a string user ID, a pet ID and
 * a talent ID. Encoding goes through WriteTo, sizing through CalculateSize and decoding through
 * MergeFrom, and all three use the same field numbers and tags. Zero IDs and an empty user ID are
 * never written, so after a round trip they come back as the same defaults.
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
    public sealed class ReqPetTalentLevelUp : pb::IMessage {
        /// <summary>
        /// Parser builds each decoded message from this factory, which gives empty defaults ready
        /// for MergeFrom.
        /// </summary>
        private static readonly pb::MessageParser<ReqPetTalentLevelUp> _parser = new pb::MessageParser<ReqPetTalentLevelUp>(() => new ReqPetTalentLevelUp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqPetTalentLevelUp> Parser { get { return _parser; } }

        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        /// <summary>
        ///  玩家ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // Guards the invariant that UserId is non-null; null input throws
                // ArgumentNullException.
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
            // Field 1, tag 10 = (1 << 3) | 2; written only when non-empty, and the string goes out
            // as UTF-8 with a length prefix.
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            // Tag 16 = (2 << 3) | 0; zero is skipped as the default.
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            if (TalentId != 0) {
                // 24 is (3 << 3) | 0; a negative TalentId is sign-extended to ten varint bytes.
                output.WriteRawTag(24);
                output.WriteInt32(TalentId);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // Must stay in step with WriteTo; a 3-byte UTF-8 ID adds 1 + 1 + 3 = 5.
            if (UserId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (TalentId != 0) {
                // TalentId 1000 takes two varint bytes, so this adds 3.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentId);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // The loop runs until ReadTag returns 0 at the end of input; unlisted tags are
            // skipped.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Reading into a message that already holds values overwrites only the
                        // fields present in the input.
                        UserId = input.ReadString();
                        break;
                    }
                    case 16: {
                        UserPetId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        // If TalentId appears twice, only the later value remains.
                        TalentId = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
