/*
 * Defines a request message with a user identifier and an integer store type, encoded in the
 * Google.Protobuf binary format. WriteTo and CalculateSize use the same skip conditions, so the
 * reported size matches the bytes written. MergeFrom applies incoming tags on top of the current
 * values.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqRefreshStore : pb::IMessage {
    private static readonly pb::MessageParser<ReqRefreshStore> _parser = new pb::MessageParser<ReqRefreshStore>(() => new ReqRefreshStore());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqRefreshStore> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StoreType" field.</summary>
    public const int StoreTypeFieldNumber = 2;
    private int storeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int StoreType {
      get { return storeType_; }
      set {
        storeType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1, length-delimited. The string is written as UTF-8 after a varint byte
        // count.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (StoreType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StoreType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (StoreType != 0) {
        // A StoreType of 3 adds 1 tag byte plus 1 value byte, for 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StoreType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and discarded.
            input.SkipLastField();
            break;
          case 10: {
            // MergeFrom does not clear the message first. Calling it on a populated instance keeps
            // any field the input does not mention.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            StoreType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
