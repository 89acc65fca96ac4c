/*
 * Protobuf message with a user id string (field 1) and an integer teach id (field 2), plus its own
 * encoder, size counter and decoder. WriteTo and CalculateSize skip any field still at its default
 * (empty string or zero), and they test the same conditions so the computed size matches the bytes
 * written. MergeFrom reads tags until the input ends, assigns the fields it knows and skips the
 * rest.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ReqTeachOverUpdate : pb::IMessage {
    
    private static readonly pb::MessageParser<ReqTeachOverUpdate> _parser = new pb::MessageParser<ReqTeachOverUpdate>(() => new ReqTeachOverUpdate());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqTeachOverUpdate> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws here instead of being stored, which lets WriteTo and CalculateSize read
        // UserId.Length without a null check.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TeachID" field.</summary>
    public const int TeachIDFieldNumber = 2;
    private int teachID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TeachID {
      get { return teachID_; }
      set {
        teachID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type;
        // WriteString then writes a length prefix followed by the UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (TeachID != 0) {
        // Tag 16 is (2 << 3) | 0, which is field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(TeachID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // The leading 1 counts the single tag byte. For UserId "abc" this gives 1 + (1 length byte
        // + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TeachID != 0) {
        // TeachID 5 costs 1 + 1 = 2 bytes. A negative value costs 1 + 10, because int32 varints
        // are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeachID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a field appears twice, the
      // last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are read past and thrown away, so they are lost if the message is
            // encoded again.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            TeachID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}
