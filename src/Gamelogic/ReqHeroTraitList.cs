/*
 * Holds a request made of a user id and a single hero id, and reads and writes it in the protobuf
 * wire format. Both fields use tags that fit in one byte, 10 for the string and 16 for the varint,
 * and each is omitted when it is empty or zero. MergeFrom overwrites each field as it is met, so
 * if a tag repeats, the last value wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqHeroTraitList : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroTraitList> _parser = new pb::MessageParser<ReqHeroTraitList>(() => new ReqHeroTraitList());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;

    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserHeroID" field.</summary>
    public const int UserHeroIDFieldNumber = 2;

    private int userHeroID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroTraitList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // A zero id is omitted, so a request for hero 0 encodes the same as one that gives no hero.
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        // This must match the check in WriteTo. If the two differ, the size reported no longer
        // equals the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input. Unrecognised tags are skipped through
      // default.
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
            UserHeroID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
