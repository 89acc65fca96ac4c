/*
 * Holds a request made of a user id string and an enemy id integer, and converts it to and from
 * the protobuf wire format. WriteTo writes each field only when it differs from its default.
 * CalculateSize counts the bytes of that same output. MergeFrom reads tags until the input ends,
 * overwriting the fields it knows and skipping the rest. The shared Parser builds a new instance
 * for each parse.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ReqGetArenaEnemyDetail
  /// </summary>
  public sealed class ReqGetArenaEnemyDetail : pb::IMessage {
    /// <summary>
    /// One parser serves every caller, and its factory gives each parse a new empty message to
    /// merge into.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetArenaEnemyDetail> _parser = new pb::MessageParser<ReqGetArenaEnemyDetail>(() => new ReqGetArenaEnemyDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetArenaEnemyDetail> Parser { get { return _parser; } }

    public ReqGetArenaEnemyDetail() {
    }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws here, so UserId is never null and the Length checks below are safe to make;
        // the empty string stands for unset.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int EnemyIdFieldNumber = 2;
    private int enemyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnemyId {
      get { return enemyId_; }
      set {
        enemyId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2 (length-prefixed); an empty UserId is left out, and a
      // reader would see empty anyway.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (EnemyId != 0) {
        // Tag 16 is field 2 with wire type 0 (varint); an EnemyId of zero is not written.
        output.WriteRawTag(16);
        output.WriteInt32(EnemyId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // One tag byte, then a length prefix, then the UTF-8 bytes: "abc" gives 1 + 1 + 3 = 5, and
        // EnemyId 300 adds 1 + 2, for 8 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (EnemyId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input. A repeated tag overwrites the earlier value, and
      // unknown fields are skipped and not kept.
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
            EnemyId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
