/*
 * Request message carrying a user ID string and a tech job ID, with the usual protobuf write, size
 * and merge steps. An empty UserId or a zero TechJobID is left out on the wire and reads back as
 * the same default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqGuildTechReset : pb::IMessage {
  private static readonly pb::MessageParser<ReqGuildTechReset> _parser = new pb::MessageParser<ReqGuildTechReset>(() => new ReqGuildTechReset());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGuildTechReset> Parser { get { return _parser; } }
  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // Null is refused here, which lets WriteTo test UserId.Length directly.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int TechJobIDFieldNumber = 2;
  private int techJobID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TechJobID {
    get { return techJobID_; }
    set {
      techJobID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserId.Length != 0) {
      // Tag 10 is field 1 with wire type 2, a length-delimited string, while tag 16 below is field
      // 2 as a varint.
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (TechJobID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TechJobID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      // Example: a UserId of "u42" adds 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (TechJobID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechJobID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are discarded, and a later duplicate of a known tag overwrites the
          // earlier value.
          input.SkipLastField();
          break;
        case 10: {
          UserId = input.ReadString();
          break;
        }
        case 16: {
          TechJobID = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}
