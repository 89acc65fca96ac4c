using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

public sealed class ResSelectMineEnemyData : pb::IMessage {
  private static readonly pb::MessageParser<ResSelectMineEnemyData> _parser = new pb::MessageParser<ResSelectMineEnemyData>(() => new ResSelectMineEnemyData());
  public ResSelectMineEnemyData() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResSelectMineEnemyData> Parser { get { return _parser; } }
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null means absent, as it does for EnemyPet and MyPet: nothing is written or counted when the
  /// field is null.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }
  public const int EnemyHeroListFieldNumber = 2;
  /// <summary>
  /// The enemy and own hero lists share one element type and differ only in tag, 18 (field 2)
  /// against 26 (field 3). Swapping the two codecs would swap the sides on the wire.
  /// </summary>
  private static readonly pb::FieldCodec<ReplayUserHeroInfo> _repeated_enemyHeroList_codec
      = pb::FieldCodec.ForMessage(18, ReplayUserHeroInfo.Parser);
  private readonly pbc::RepeatedField<ReplayUserHeroInfo> enemyHeroList_ = new pbc::RepeatedField<ReplayUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<ReplayUserHeroInfo> EnemyHeroList {
    get { return enemyHeroList_; }
  }
  public const int MyHeroListFieldNumber = 3;
  private static readonly pb::FieldCodec<ReplayUserHeroInfo> _repeated_myHeroList_codec
      = pb::FieldCodec.ForMessage(26, ReplayUserHeroInfo.Parser);
  /// <summary>
  /// Like the other lists, this field is readonly with only a getter, so callers edit it in place
  /// and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<ReplayUserHeroInfo> myHeroList_ = new pbc::RepeatedField<ReplayUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<ReplayUserHeroInfo> MyHeroList {
    get { return myHeroList_; }
  }
  /// <summary>
  /// A zero seed is not written, and a reader reads the missing field back as 0, so 0 and absence
  /// look the same.
  /// </summary>
  public const int RandSeedFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RandSeed {
    get { return randSeed_; }
    set {
      randSeed_ = value;
    }
  }
  private int randSeed_;
  public const int RecordIDFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RecordID {
    get { return recordID_; }
    set {
      recordID_ = value;
    }
  }
  private int recordID_;
  public const int BattleTimesFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BattleTimes {
    get { return battleTimes_; }
    set {
      battleTimes_ = value;
    }
  }
  private int battleTimes_;
  public const int EnemyTechListFieldNumber = 7;
  /// <summary>
  /// Tags 58 and 66 are fields 7 and 8 with wire type 2 (7*8+2 and 8*8+2).
  /// </summary>
  private static readonly pb::FieldCodec<TechRecord> _repeated_enemyTechList_codec
      = pb::FieldCodec.ForMessage(58, TechRecord.Parser);
  private readonly pbc::RepeatedField<TechRecord> enemyTechList_ = new pbc::RepeatedField<TechRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<TechRecord> EnemyTechList {
    get { return enemyTechList_; }
  }
  public const int MyTechListFieldNumber = 8;
  private static readonly pb::FieldCodec<TechRecord> _repeated_myTechList_codec
      = pb::FieldCodec.ForMessage(66, TechRecord.Parser);
  private readonly pbc::RepeatedField<TechRecord> myTechList_ = new pbc::RepeatedField<TechRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<TechRecord> MyTechList {
    get { return myTechList_; }
  }
  public const int EnemyPetFieldNumber = 9;
  private ReplayUserPetInfo enemyPet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReplayUserPetInfo EnemyPet {
    get { return enemyPet_; }
    set {
      enemyPet_ = value;
    }
  }
  public const int MyPetFieldNumber = 10;
  /// <summary>
  /// Assigning null clears this pet, which removes field 10 from the output.
  /// </summary>
  private ReplayUserPetInfo myPet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReplayUserPetInfo MyPet {
    get { return myPet_; }
    set {
      myPet_ = value;
    }
  }
  public const int BattleTypeFieldNumber = 11;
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
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Each list writes one tag-and-length-prefixed entry per element, and nothing when it is
    // empty.
    enemyHeroList_.WriteTo(output, _repeated_enemyHeroList_codec);
    myHeroList_.WriteTo(output, _repeated_myHeroList_codec);
    if (RandSeed != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(RandSeed);
    }
    if (RecordID != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(RecordID);
    }
    if (BattleTimes != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(BattleTimes);
    }
    enemyTechList_.WriteTo(output, _repeated_enemyTechList_codec);
    myTechList_.WriteTo(output, _repeated_myTechList_codec);
    // Tags 74 and 82 are the length-delimited fields 9 and 10 (74 = 9*8+2), and tag 88 is field 11
    // as a varint.
    if (enemyPet_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(EnemyPet);
    }
    if (myPet_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(MyPet);
    }
    if (BattleType != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(BattleType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // The 1 before each term is the tag byte, which is valid because every field number here is at
    // most 15. ComputeMessageSize already counts a submessage's length prefix.
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    size += enemyHeroList_.CalculateSize(_repeated_enemyHeroList_codec);
    size += myHeroList_.CalculateSize(_repeated_myHeroList_codec);
    if (RandSeed != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
    }
    if (RecordID != 0) {
      // For example, RecordID 200 is a two-byte varint and adds 3, while any negative value adds
      // 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
    }
    if (BattleTimes != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleTimes);
    }
    size += enemyTechList_.CalculateSize(_repeated_enemyTechList_codec);
    size += myTechList_.CalculateSize(_repeated_myTechList_codec);
    if (enemyPet_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyPet);
    }
    if (myPet_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyPet);
    }
    if (BattleType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is exhausted, and unrecognised tags are skipped instead of
    // failing the parse.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // The list cases append, so merging two inputs into one instance keeps the entries from
          // both.
          enemyHeroList_.AddEntriesFrom(input, _repeated_enemyHeroList_codec);
          break;
        }
        case 26: {
          myHeroList_.AddEntriesFrom(input, _repeated_myHeroList_codec);
          break;
        }
        case 32: {
          RandSeed = input.ReadInt32();
          break;
        }
        case 40: {
          RecordID = input.ReadInt32();
          break;
        }
        case 48: {
          BattleTimes = input.ReadInt32();
          break;
        }
        case 58: {
          enemyTechList_.AddEntriesFrom(input, _repeated_enemyTechList_codec);
          break;
        }
        case 66: {
          myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
          break;
        }
        case 74: {
          // An existing pet object is reused, so fields set on it earlier survive unless the
          // stream overwrites them.
          if (enemyPet_ == null) {
            enemyPet_ = new ReplayUserPetInfo();
          }
          input.ReadMessage(enemyPet_);
          break;
        }
        case 82: {
          if (myPet_ == null) {
            myPet_ = new ReplayUserPetInfo();
          }
          input.ReadMessage(myPet_);
          break;
        }
        case 88: {
          BattleType = input.ReadInt32();
          break;
        }
      }
    }
  }

}

}
