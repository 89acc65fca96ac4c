/*
 * Carries a response with a status, both sides' hero and tech lists, a random seed, a record id, a
 * nested score-update result and each side's pet, as a protobuf message. WriteTo and CalculateSize
 * visit the ten fields in number order, writing scalars only when non-zero, sub-messages only when
 * non-null and lists one tagged element at a time. MergeFrom dispatches on each tag until the
 * stream ends: scalars overwrite, lists append, and sub-messages are created once and then merged
 * into. BattleUpdateResult is the message defined as ResGuildBattleUpdateResult, nested here as
 * field 8.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  public sealed class ResGuildBattleSelectOne : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildBattleSelectOne> _parser = new pb::MessageParser<ResGuildBattleSelectOne>(() => new ResGuildBattleSelectOne());

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int EnemyHeroListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_enemyHeroList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    /// <summary>
    /// Both hero lists hold the same element type and differ only by tag, so swapping the two
    /// codecs would swap the sides without any parse error.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> enemyHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> EnemyHeroList {
      get { return enemyHeroList_; }
    }

    public const int MyHeroListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_myHeroList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> myHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> MyHeroList {
      get { return myHeroList_; }
    }

    public const int RandSeedFieldNumber = 4;
    /// <summary>
    /// A seed of 0 is not written and reads back as 0, so a receiver cannot tell a zero seed from
    /// an absent one.
    /// </summary>
    private int randSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }
    public const int RecordIDFieldNumber = 5;
    private int recordID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }
    public const int EnemyTechListFieldNumber = 6;
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_enemyTechList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> enemyTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> EnemyTechList {
      get { return enemyTechList_; }
    }

    public const int MyTechListFieldNumber = 7;
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_myTechList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> myTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> MyTechList {
      get { return myTechList_; }
    }

    public const int BattleUpdateResultFieldNumber = 8;
    /// <summary>
    /// Held by reference and serialized in its state at write time, so changes made to the object
    /// after assignment are included.
    /// </summary>
    private ResGuildBattleUpdateResult battleUpdateResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResGuildBattleUpdateResult BattleUpdateResult {
      get { return battleUpdateResult_; }
      set {
        battleUpdateResult_ = value;
      }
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
    /// <summary>
    /// MyPet and EnemyPet share the type ReplayUserPetInfo and are told apart only by tags 82 and
    /// 74.
    /// </summary>
    public const int MyPetFieldNumber = 10;
    private ReplayUserPetInfo myPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplayUserPetInfo MyPet {
      get { return myPet_; }
      set {
        myPet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildBattleSelectOne> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing; a list of two heroes writes tag 18 twice, each followed by
      // its own length-prefixed body.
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
      enemyTechList_.WriteTo(output, _repeated_enemyTechList_codec);
      myTechList_.WriteTo(output, _repeated_myTechList_codec);
      if (battleUpdateResult_ != null) {
        // Tag 66 is field 8, (8 << 3) | 2; every tag in this message stays below 128 and so takes
        // one byte, which is why each size term adds 1.
        output.WriteRawTag(66);
        output.WriteMessage(BattleUpdateResult);
      }
      if (enemyPet_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(EnemyPet);
      }
      if (myPet_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(MyPet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each list adds one tag byte plus the length-prefixed body for each element, matching what
      // WriteTo emits, and 0 when empty.
      size += enemyHeroList_.CalculateSize(_repeated_enemyHeroList_codec);
      size += myHeroList_.CalculateSize(_repeated_myHeroList_codec);
      if (RandSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      size += enemyTechList_.CalculateSize(_repeated_enemyTechList_codec);
      size += myTechList_.CalculateSize(_repeated_myTechList_codec);
      if (battleUpdateResult_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BattleUpdateResult);
      }
      if (enemyPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyPet);
      }
      if (myPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyPet);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and interleaved; because lists append, entries of one list
      // that are split across the input end up in read order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // AddEntriesFrom reads the element at the current tag and appends it; nothing here
            // clears a list, so merging into a used instance adds to what it already holds.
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
          case 50: {
            enemyTechList_.AddEntriesFrom(input, _repeated_enemyTechList_codec);
            break;
          }
          case 58: {
            myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
            break;
          }
          case 66: {
            // The object is created only on first sight of tag 66; a second tag 66 merges into
            // this same object instead of replacing it.
            if (battleUpdateResult_ == null) {
              battleUpdateResult_ = new global::Gamelogic.ResGuildBattleUpdateResult();
            }
            input.ReadMessage(battleUpdateResult_);
            break;
          }
          case 74: {
            if (enemyPet_ == null) {
              enemyPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(enemyPet_);
            break;
          }
          case 82: {
            if (myPet_ == null) {
              myPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            // As with the other sub-messages, only a null field gets a new instance; otherwise the
            // body is read into the existing one.
            input.ReadMessage(myPet_);
            break;
          }
        }
      }
    }
  }
}
