/*
 * Serializes a protobuf message with a string user id as field 1 and an int32 hero id as field 2,
 * using the proto3 rule that default values are left off the wire. CalculateSize mirrors WriteTo
 * field by field, so a change to one must be made to the other. MergeFrom assigns through the
 * properties, so a decoded user id passes the same null check as a direct assignment.
 */
namespace Gamelogic {
  public sealed class ReqArtifactExchange : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqArtifactExchange> _parser = new Google.Protobuf.MessageParser<ReqArtifactExchange>(() => new ReqArtifactExchange());
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ReqArtifactExchange> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // A null value is rejected with ArgumentNullException, which keeps the string non-null for
        // the Length tests below.
        userId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Field 1 is tagged 10, that is (1 << 3) | 2 for length-delimited data. It is written only
      // when non-empty.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // A negative int32 is sign-extended to a 10-byte varint under protobuf rules. A hero id of
      // -1 therefore costs 11 bytes with its tag, while 0 costs nothing.
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        // ComputeInt32Size gives the varint length: 1 byte for 0 to 127, 2 bytes for 128 to 16383,
        // and 10 bytes for any negative value.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag yields 0 at the end of the stream. If a field repeats, the
      // last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // A field number or wire type not listed here is skipped and lost.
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
  }
}
