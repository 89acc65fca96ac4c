/*
 * Holds a user id string and an int32 hero id, and converts them to and from protobuf wire bytes.
 * WriteTo emits field 1 and then field 2, each only when it is not empty or zero, and
 * CalculateSize adds up exactly those bytes. MergeFrom walks the input tag by tag, so fields may
 * arrive in any order and a repeated field keeps its last value.
 */
namespace Gamelogic {
  public sealed class ReqHeroMarkingLevelUp : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqHeroMarkingLevelUp> _parser = new Google.Protobuf.MessageParser<ReqHeroMarkingLevelUp>(() => new ReqHeroMarkingLevelUp());
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ReqHeroMarkingLevelUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is refused by CheckNotNull, so userId_ always holds a string, "" by default.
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
      // Tag 10 is (1 << 3) | 2, a length-delimited field 1. Skipping the empty string keeps a
      // default message at zero bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroId != 0) {
        // Tag 16 is (2 << 3) | 0, a varint field 2. A hero id of 5 becomes the two bytes 16, 5.
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // The cost is 1 tag byte plus the string length prefix plus the UTF-8 bytes, the same
        // bytes WriteTo produces.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        // For hero id 5 this adds 1 + 1 = 2. For a negative id it adds 1 + 10 = 11.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, which marks the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Tags this switch does not know are consumed and discarded rather than stored.
            input.SkipLastField();
            break;
          case 10: {
            // Assigning through UserId routes the decoded string through the null check in the
            // setter.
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
