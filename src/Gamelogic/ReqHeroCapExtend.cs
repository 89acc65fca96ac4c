/*
 * Holds one string identifier, UserId, and moves it to and from the protobuf wire format. WriteTo
 * emits it, CalculateSize reports the byte count WriteTo will produce, and MergeFrom reads it
 * back. The static Parser builds a fresh instance for each parse. The setter rejects null, so
 * UserId is never null, and an empty value means the field is left off the wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqHeroCapExtend : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCapExtend> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts empty so the Length checks in WriteTo and CalculateSize never meet null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 with the length-delimited wire type, and an empty string, being the
        // default, is not written at all.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
        }
      }
    }

    public ReqHeroCapExtend() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ReqHeroCapExtend> _parser = new pb::MessageParser<ReqHeroCapExtend>(() => new ReqHeroCapExtend());
    #endregion

  }

  #endregion

}
