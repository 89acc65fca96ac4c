using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

public sealed class ReqUpdateMineBattleResult : pb::IMessage {
  private static readonly pb::MessageParser<ReqUpdateMineBattleResult> _parser = new pb::MessageParser<ReqUpdateMineBattleResult>(() => new ReqUpdateMineBattleResult());
  public ReqUpdateMineBattleResult() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqUpdateMineBattleResult> Parser { get { return _parser; } }
  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // Null is rejected with an exception, so UserId is empty at worst and its Length check below
      // cannot fail.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  public const int IsWinFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsWin {
    get { return isWin_; }
    set {
      isWin_ = value;
    }
  }
  private bool isWin_;
  public const int RoomIDFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RoomID {
    get { return roomID_; }
    set {
      roomID_ = value;
    }
  }
  private int roomID_;
  public const int BattleTypeFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BattleType {
    get { return battleType_; }
    set {
      battleType_ = value;
    }
  }
  private int battleType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    // A false IsWin is omitted like any default, so a reader cannot tell an explicit false from a
    // missing flag; both read back as false.
    if (IsWin != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsWin);
    }
    if (RoomID != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(RoomID);
    }
    if (BattleType != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(BattleType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (IsWin != false) {
      // A bool is a one-byte varint, so with its one-byte tag it always costs exactly 2 bytes.
      size += 1 + 1;
    }
    if (RoomID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
    }
    if (BattleType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Tags 10, 16, 24 and 32 are fields 1 to 4 (the field number times 8 plus the wire type: 2 for
    // the string, 0 for the rest). Any other tag is skipped.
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
        case 32: {
          BattleType = input.ReadInt32();
          break;
        }
      }
    }
  }

}

}
