/*
 * Defines a request message carrying a user identifier and an integer module type, using the
 * Google.Protobuf binary encoding. Encoding, sizing and decoding each handle field 1 and then
 * field 2, leaving out empty or zero values. Parser creates a new instance for each parse and
 * fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqPurchaseTicketPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseTicketPage> _parser = new pb::MessageParser<ReqPurchaseTicketPage>(() => new ReqPurchaseTicketPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqPurchaseTicketPage> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // Rejecting null keeps the empty string as the only "unset" value, which is what the
        // Length checks below rely on.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ModuleType" field.</summary>
    public const int ModuleTypeFieldNumber = 2;
    private int moduleType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ModuleType {
      get { return moduleType_; }
      set {
        moduleType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (ModuleType != 0) {
        output.WriteRawTag(16);
        // A ModuleType of 0 writes nothing, so the receiver cannot tell 0 from a missing field.
        output.WriteInt32(ModuleType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ModuleType != 0) {
        // Values 0 to 127 fit in one varint byte and 128 needs two, so a ModuleType of 128 adds 3
        // bytes here.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModuleType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag that appears twice
      // overwrites the earlier value, so the last occurrence wins.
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
            ModuleType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
