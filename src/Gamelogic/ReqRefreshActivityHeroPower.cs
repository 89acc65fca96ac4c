/*
 * Holds a request of two int32 values, ActivityId and UserHeroId, and moves it to and from the
 * protobuf wire format. WriteTo and CalculateSize skip and count the same fields, and MergeFrom
 * reads them back by tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Designer generated code
  #region Messages
  public sealed class ReqRefreshActivityHeroPower : pb::IMessage {
    /// <summary>
    /// The parser's factory makes a new, empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ReqRefreshActivityHeroPower> _parser = new pb::MessageParser<ReqRefreshActivityHeroPower>(() => new ReqRefreshActivityHeroPower());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqRefreshActivityHeroPower> Parser { get { return _parser; } }

    /// <summary>Field number for the "ActivityId" field.</summary>
    public const int ActivityIdFieldNumber = 1;
    private int activityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityId {
      get { return activityId_; }
      set {
        activityId_ = value;
      }
    }

    /// <summary>Field number for the "UserHeroId" field.</summary>
    public const int UserHeroIdFieldNumber = 2;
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
      // Zero is the default and is left off the wire, so a reader cannot tell 0 from absent. Tag 8
      // is field 1 with the varint wire type (1 << 3 | 0).
      if (ActivityId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ActivityId);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ActivityId != 0) {
        // One tag byte plus the varint: 300 needs two varint bytes, giving 3, while a negative
        // value takes ten.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityId);
      }
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input. Unknown tags are skipped, and a repeated tag overwrites
      // the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ActivityId = input.ReadInt32();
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

  #endregion

}

#endregion Designer generated code
