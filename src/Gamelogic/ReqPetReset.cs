/*
 * Carries a pet reset request as a Protocol Buffers message: a string user ID, a pet ID and an
 * int32 that picks what gets reset. WriteTo emits the fields in field-number order and omits any
 * default value. CalculateSize applies the same omission tests so its total matches WriteTo's
 * output. MergeFrom decodes by switching on the raw tag and skips anything it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

    public sealed class ReqPetReset : pb::IMessage {
        /// <summary>
        /// The factory returns a new instance each time, so every parse starts from all-default
        /// fields.
        /// </summary>
        private static readonly pb::MessageParser<ReqPetReset> _parser = new pb::MessageParser<ReqPetReset>(() => new ReqPetReset());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqPetReset> Parser { get { return _parser; } }

        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        /// <summary>
        ///  玩家ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // CheckNotNull throws on null, and the "" default keeps the Length checks in
                // WriteTo and CalculateSize valid.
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

        public const int TypeFieldNumber = 3;
        private int type_;
        /// <summary>
        ///  重置对象类型 1天赋 2光环
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Type {
            get { return type_; }
            set {
                type_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            // Type 0 is omitted like any default int, so a reader cannot tell an explicit 0 from
            // an unset Type; both decode as 0.
            if (Type != 0) {
                // 24 is (3 << 3) | 0, field 3 as a varint.
                output.WriteRawTag(24);
                output.WriteInt32(Type);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // One tag byte plus the length-prefixed string; a 10-character ASCII ID adds 1 + 1 +
            // 10 = 12.
            if (UserId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            // For Type 1 or 2 this adds 1 tag byte and 1 varint byte, so 2.
            if (Type != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // A zero tag marks the end of input; unknown tags are skipped rather than treated as
            // errors.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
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
                        // Any int32 is accepted here, not only the values the field comment lists;
                        // no range check is made.
                        Type = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
