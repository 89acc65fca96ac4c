/*
 * Carries a request pairing a user string with an egg number and converts it to and from the
 * protocol buffer wire format. WriteTo and CalculateSize walk the same two fields in the same
 * order and skip any field left at its default, so their byte counts must stay in step. MergeFrom
 * reads tags until the input ends and fills the same fields back in.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
    public sealed class ReqReceiveEggHero : pb::IMessage {
        private static readonly pb::MessageParser<ReqReceiveEggHero> _parser = new pb::MessageParser<ReqReceiveEggHero>(() => new ReqReceiveEggHero());
        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        public const int UserEggIDFieldNumber = 2;
        private int userEggID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqReceiveEggHero> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get { return userId_; }
            set {
                // CheckNotNull throws on null, so UserId always holds a string and the Length
                // tests below never meet a null; an empty string counts as unset.
                userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int UserEggID {
            get { return userEggID_; }
            set {
                userEggID_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (UserId.Length != 0) {
                // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (UserEggID != 0) {
                // Tag 16 is field 2 as a varint, (2 << 3) | 0; an egg number of 0 is not written
                // at all.
                output.WriteRawTag(16);
                output.WriteInt32(UserEggID);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (UserId.Length != 0) {
                // Example: UserId "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5, and an egg
                // number of 300 costs 1 + 2 = 3.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserEggID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEggID);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        // Tags not listed, including field 1 or 2 sent with another wire type, are
                        // skipped, so extra fields in the input are passed over instead of
                        // failing.
                        input.SkipLastField();
                        break;
                    case 10: {
                            UserId = input.ReadString();
                            break;
                        }
                    case 16: {
                            UserEggID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
