/*
 * Reports a battle outcome, made of a user id string, a win flag and an integer room id, as
 * protobuf fields 1 to 3. WriteTo emits them in field order and leaves out any that hold their
 * default: an empty string, false or 0. CalculateSize applies the same three conditions, so its
 * total matches what WriteTo writes. MergeFrom dispatches on the raw tag value and skips tags it
 * does not list, so fields this message does not define are consumed and dropped instead of
 * causing an error.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ReqUpdateABattleResult : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpdateABattleResult> _parser = new pb::MessageParser<ReqUpdateABattleResult>(() => new ReqUpdateABattleResult());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUpdateABattleResult> Parser { get { return _parser; } }

    /// <summary>
    /// 用户id 序列号
    /// </summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, not null, because the Length checks in WriteTo and CalculateSize
    /// read it without a null test.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 是否获胜
    /// </summary>
    public const int IsWinFieldNumber = 2;
    private bool isWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsWin {
      get { return isWin_; }
      set {
        isWin_ = value;
      }
    }

    /// <summary>
    /// 战斗ID
    /// </summary>
    public const int RoomIDFieldNumber = 3;
    private int roomID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (IsWin != false) {
        // Tag 16 is field 2 as a varint, and a true bool is encoded as the single byte 1.
        output.WriteRawTag(16);
        output.WriteBool(IsWin);
      }
      if (RoomID != 0) {
        // Tag 24 is field 3 as a varint, and a negative RoomID is encoded as a ten-byte varint.
        output.WriteRawTag(24);
        output.WriteInt32(RoomID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (IsWin != false) {
        // Counts one tag byte plus one byte for the encoded true value; false is never written.
        size += 1 + 1;
      }
      if (RoomID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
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
          case 16: {
            IsWin = input.ReadBool();
            break;
          }
          case 24: {
            RoomID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
