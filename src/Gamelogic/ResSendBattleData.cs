/*
 * Holds a battle data response made of a user id, a win flag and a room id, a flat protobuf
 * message with no nested or list fields. WriteTo and CalculateSize skip the same default values.
 * MergeFrom overwrites each field as its tag arrives and skips unknown tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
  #region Messages
  public sealed class ResSendBattleData : pb::IMessage {
    private static readonly pb::MessageParser<ResSendBattleData> _parser = new pb::MessageParser<ResSendBattleData>(() => new ResSendBattleData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSendBattleData> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private long userId_;
    public const int AIsWinFieldNumber = 2;
    private bool aIsWin_;
    public const int RoomIDFieldNumber = 3;
    private int roomID_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AIsWin {
      get { return aIsWin_; }
      set {
        aIsWin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserId);
      }
      // False is the default, so only a true flag is written, and a reader gets false when the tag
      // is absent.
      if (AIsWin != false) {
        output.WriteRawTag(16);
        output.WriteBool(AIsWin);
      }
      if (RoomID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RoomID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
      }
      if (AIsWin != false) {
        // A bool costs one tag byte plus one varint byte, so no compute call is needed.
        size += 1 + 1;
      }
      if (RoomID != 0) {
        // For example, RoomID = 5 fits in one varint byte, giving 2, while a negative id gives 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0; repeated tags overwrite, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadInt64();
            break;
          }
          case 16: {
            AIsWin = input.ReadBool();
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

  #endregion

}

#endregion Designer generated code
