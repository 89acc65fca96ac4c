/*
 * Converts a request of a string user id and an int32 pet id to and from protobuf bytes. Both
 * fields follow the proto3 rule of omitting defaults: an empty string or a pet id of 0 writes
 * nothing. CalculateSize must match WriteTo byte for byte. MergeFrom reads until the end of input
 * and overwrites each known field in the order it appears.
 */
namespace Gamelogic {
  /// <summary>
  ///The pet was upgraded
  /// </summary>
  public sealed class ReqPetStarUp : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqPetStarUp> _parser = new Google.Protobuf.MessageParser<ReqPetStarUp>(() => new ReqPetStarUp());
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    public const int UserPetIdFieldNumber = 2;
    private int userPetId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ReqPetStarUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // ArgumentNullException is thrown on null, so later Length checks are always safe to
        // evaluate.
        userId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserPetId {
      get { return userPetId_; }
      set {
        userPetId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Tag 10 marks field 1 as length-delimited, computed as (1 << 3) | 2.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserPetId != 0) {
        // Tag 16 marks field 2 as a varint, computed as (2 << 3) | 0. Pet id 0 is never sent, so a
        // reader cannot tell it apart from an absent field.
        output.WriteRawTag(16);
        output.WriteInt32(UserPetId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // For a user id of "u1" this adds 1 tag byte, 1 length byte and 2 data bytes, which is 4.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserPetId != 0) {
        // ComputeInt32Size gives 1 byte for values up to 127. Pet id 200 needs 2 bytes, so the
        // field costs 3 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserPetId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // A tag of 0 from ReadTag signals the end of the input and stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Unknown or mismatched tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            // If field 2 appears more than once, the last value overwrites the earlier ones.
            UserPetId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
