/*
 * Holds a request naming a user, an enemy, a pit, a battle type and an enemy user id, and converts
 * it to and from protobuf binary. WriteTo writes each non-default field as a one-byte tag followed
 * by its value, and CalculateSize predicts the byte count of that same output. MergeFrom reads
 * tags from an input stream and assigns the matching property. Parser makes a fresh instance for
 * each parse, so fields that are zero or empty in the stream stay at their defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

public sealed class ReqSelectMineEnemyData : pb::IMessage {
  private static readonly pb::MessageParser<ReqSelectMineEnemyData> _parser = new pb::MessageParser<ReqSelectMineEnemyData>(() => new ReqSelectMineEnemyData());
  public ReqSelectMineEnemyData() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqSelectMineEnemyData> Parser { get { return _parser; } }
  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // Null is rejected with an exception instead of being stored, so the Length checks in
      // WriteTo and CalculateSize never see a null string.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  public const int EnemyIdFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EnemyId {
    get { return enemyId_; }
    set {
      enemyId_ = value;
    }
  }
  private int enemyId_;
  /// <summary>
  /// Field number 4 is declared ahead of field 3, but WriteTo still writes BattleType (tag 24)
  /// before PitId (tag 32), in ascending field-number order.
  /// </summary>
  public const int PitIdFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PitId {
    get { return pitId_; }
    set {
      pitId_ = value;
    }
  }
  private int pitId_;
  public const int BattleTypeFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BattleType {
    get { return battleType_; }
    set {
      battleType_ = value;
    }
  }
  private int battleType_;
  public const int EnemyUserIdFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long EnemyUserId {
    get { return enemyUserId_; }
    set {
      enemyUserId_ = value;
    }
  }
  private long enemyUserId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is the field number times 8 plus the wire type: 10 is field 1 length-delimited, 16
    // is field 2 varint and 40 is field 5 varint. Zero values are skipped because a reader treats
    // an absent field as zero.
    if (UserId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (EnemyId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(EnemyId);
    }
    if (BattleType != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(BattleType);
    }
    if (PitId != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(PitId);
    }
    if (EnemyUserId != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(EnemyUserId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      // The 1 is the tag byte, which is enough because every field number here is below 16. For
      // example, EnemyId 300 is a two-byte varint and adds 3, while any negative int32 adds 11.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (EnemyId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyId);
    }
    if (PitId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
    }
    if (BattleType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleType);
    }
    if (EnemyUserId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(EnemyUserId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop. A field that appears twice
    // overwrites the earlier value, and unrecognised tags are skipped instead of stopping the
    // parse.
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
        case 24: {
          BattleType = input.ReadInt32();
          break;
        }
        case 32: {
          PitId = input.ReadInt32();
          break;
        }
        case 40: {
          EnemyUserId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

}
