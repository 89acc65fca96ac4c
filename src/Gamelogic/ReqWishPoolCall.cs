/*
 * Holds a request with a user string and two integer codes, and converts it to and from the
 * protocol buffer wire format. WriteTo emits fields 1 to 3 in number order and leaves out any
 * field that holds an empty string or zero. CalculateSize must add up exactly the same bytes.
 * MergeFrom reverses the encoding by dispatching on each tag until the input runs out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
    public sealed class ReqWishPoolCall : pb::IMessage {
        private static readonly pb::MessageParser<ReqWishPoolCall> _parser = new pb::MessageParser<ReqWishPoolCall>(() => new ReqWishPoolCall());
        public const int UserIDFieldNumber = 1;
        private string userID_ = "";
        public const int CallTypeFieldNumber = 2;
        private int callType_;
        public const int PlateTypeFieldNumber = 3;
        private int plateType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ReqWishPoolCall> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserID {
            get { return userID_; }
            set {
                // Null is rejected with an exception, so UserID always holds a string and the
                // Length tests in WriteTo and CalculateSize never see null.
                userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CallType {
            get { return callType_; }
            set {
                callType_ = value;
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
            if (UserID.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserID);
            }
            if (CallType != 0) {
                // Tag 16 is (2 << 3) | 0, field 2 as a varint; tag 24 below is (3 << 3) | 0 for
                // field 3.
                output.WriteRawTag(16);
                output.WriteInt32(CallType);
            }
            if (PlateType != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(PlateType);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (UserID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
            }
            if (CallType != 0) {
                // An int32 varint takes 1 to 5 bytes for non-negative values and 10 bytes for
                // negative ones; for example, CallType 5 adds 1 + 1 = 2 and CallType -1 adds 1 +
                // 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CallType);
            }
            if (PlateType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlateType);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; a field that appears
            // twice keeps its last value.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                            UserID = input.ReadString();
                            break;
                        }
                    case 16: {
                            CallType = input.ReadInt32();
                            break;
                        }
                    case 24: {
                            PlateType = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
