/*
 * Carries a string identifier and an integer hero id and serialises them as protobuf fields 1 and
 * 2. CalculateSize must mirror WriteTo field by field, because the library relies on it to size
 * output. MergeFrom walks tags until ReadTag returns 0 at end of input. It overwrites each field
 * with the last value seen and skips tags it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqHeroExchangeConsume : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroExchangeConsume> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserHeroIdFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is left off the wire, so a receiver cannot tell an explicit 0 from
    /// an absent id.
    /// </summary>
    private int userHeroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroId != 0) {
        // Tag 16 is field 2 with the varint wire type.
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        // A value of 300 encodes as a two-byte varint, so this adds 1 + 2 = 3; any negative value
        // takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so input carrying extra fields still
            // parses.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserHeroId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public ReqHeroExchangeConsume() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ReqHeroExchangeConsume> _parser = new pb::MessageParser<ReqHeroExchangeConsume>(() => new ReqHeroExchangeConsume());
    #endregion

  }

  #endregion

}
