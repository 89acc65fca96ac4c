/*
 * Response for choosing an arena opponent, encoded as protobuf fields 1 to 10. It carries a
 * request status, hero, tech and pet data for both sides, a random seed, a record id and ticket
 * goods data. The four repeated lists are readonly RepeatedField instances that callers fill
 * through getters, since no setter exists. Each list is paired with a static FieldCodec whose tag
 * must equal the case label in MergeFrom, or entries will be written under one tag and read under
 * another. WriteTo and CalculateSize visit fields in the same order and with the same skip
 * conditions.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResSelectedArenaEnemy : pb::IMessage {
    private static readonly pb::MessageParser<ResSelectedArenaEnemy> _parser = new pb::MessageParser<ResSelectedArenaEnemy>(() => new ResSelectedArenaEnemy());
    /// <summary>
    /// The lists are created once with the object and never replaced, so a reference taken from
    /// EnemyHeroList also sees entries added later by MergeFrom.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> enemyHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> myHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> enemyTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> myTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type. Each hero entry is written as its own
    /// tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_enemyHeroList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_myHeroList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    /// <summary>
    /// Tag 58 is field 7, and tag 66 in the next codec is field 8. Both tech lists build each
    /// decoded entry with TechRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_enemyTechList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.TechRecord.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_myTechList_codec
        = pb::FieldCodec.ForMessage(66, global::Gamelogic.TechRecord.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSelectedArenaEnemy> Parser { get { return _parser; } }

    /// <summary>
    /// 通用请求验证信息
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 对手英雄
    /// </summary>
    public const int EnemyHeroListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> EnemyHeroList {
      get { return enemyHeroList_; }
    }

    /// <summary>
    /// 自己英雄
    /// </summary>
    public const int MyHeroListFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> MyHeroList {
      get { return myHeroList_; }
    }

    /// <summary>
    /// 种子
    /// </summary>
    public const int RandSeedFieldNumber = 4;
    /// <summary>
    /// A seed of 0 cannot be told apart from an unset seed, because 0 is never written and reads
    /// back as the default.
    /// </summary>
    private int randSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    /// <summary>
    /// 对战记录的唯一ID，战斗时的话务要带上这个ID，用于传入2008服务器作实时数据共享
    /// </summary>
    public const int RecordIDFieldNumber = 5;
    private int recordID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }

    /// <summary>
    /// 使用坐狗队次数的ticket
    /// </summary>
    public const int TicketDataFieldNumber = 6;
    /// <summary>
    /// Null when the response has no ticket, in which case WriteTo and CalculateSize leave field 6
    /// out.
    /// </summary>
    private global::Gamelogic.GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    /// <summary>
    /// 对手科技列表
    /// </summary>
    public const int EnemyTechListFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> EnemyTechList {
      get { return enemyTechList_; }
    }

    /// <summary>
    /// 自己科技列表
    /// </summary>
    public const int MyTechListFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> MyTechList {
      get { return myTechList_; }
    }

    /// <summary>
    /// 对手宠物
    /// </summary>
    public const int EnemyPetFieldNumber = 9;
    private global::Gamelogic.ReplayUserPetInfo enemyPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo EnemyPet {
      get { return enemyPet_; }
      set {
        enemyPet_ = value;
      }
    }

    /// <summary>
    /// 自己宠物
    /// </summary>
    public const int MyPetFieldNumber = 10;
    private global::Gamelogic.ReplayUserPetInfo myPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo MyPet {
      get { return myPet_; }
      set {
        myPet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing. Otherwise each entry is written with tag 18 in list order.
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
      if (ticketData_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(TicketData);
      }
      // Fields 7 and 8 are written after field 6 to keep the output in field-number order,
      // matching the sequence in CalculateSize.
      enemyTechList_.WriteTo(output, _repeated_enemyTechList_codec);
      myTechList_.WriteTo(output, _repeated_myTechList_codec);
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
      // RepeatedField.CalculateSize sums the tag and the length-prefixed size of each entry, using
      // the same codec as WriteTo. For two hero entries of 10 bytes each, it adds 2 × (1 + 1 + 10)
      // = 24.
      size += enemyHeroList_.CalculateSize(_repeated_enemyHeroList_codec);
      size += myHeroList_.CalculateSize(_repeated_myHeroList_codec);
      if (RandSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      size += enemyTechList_.CalculateSize(_repeated_enemyTechList_codec);
      size += myTechList_.CalculateSize(_repeated_myTechList_codec);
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
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped. The default branch is listed first, but the order of cases
          // does not affect matching.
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
            // AddEntriesFrom appends what it reads and keeps existing items, so merging into a
            // populated object grows the list instead of replacing it.
            enemyHeroList_.AddEntriesFrom(input, _repeated_enemyHeroList_codec);
            break;
          }
          case 26: {
            myHeroList_.AddEntriesFrom(input, _repeated_myHeroList_codec);
            break;
          }
          case 32: {
            // Scalar fields take the last value seen on the wire.
            RandSeed = input.ReadInt32();
            break;
          }
          case 40: {
            RecordID = input.ReadInt32();
            break;
          }
          case 50: {
            // The ticket object is created only when field 6 arrives, and any later occurrence is
            // merged into it.
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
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
            // Tag 74 is field 9. The enemy pet and own pet are separate ReplayUserPetInfo
            // instances, each created when its own tag is first seen.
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
            input.ReadMessage(myPet_);
            break;
          }
        }
      }
    }

  }

}

#endregion
