/*
 * Holds one state snapshot as a protobuf message: four int32 scalars, four optional nested
 * records, hero and tech lists made of nested messages, and four packed int32 lists. Hero entries
 * are ReplayFortressHeroInfo messages, each written length-prefixed with a size taken from that
 * class's CalculateSize. WriteTo and CalculateSize walk the fields in ascending field-number order
 * under the same presence tests. MergeFrom accepts fields in any order, overwriting scalars,
 * merging nested records and appending list entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 兑换鸡7（优惠活动一）战场发来的数据
  /// </summary>
  public sealed class ResGetFortressData : pb::IMessage
  {
    /// <summary>
    /// Single shared parser: every parse makes a new instance and fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ResGetFortressData> _parser = new pb::MessageParser<ResGetFortressData>(() => new ResGetFortressData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFortressData> Parser { get { return _parser; } }

    /// <summary>
    /// 状态
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// ReqStatus is a nested message, so its absence shows as null rather than 0, and callers
    /// reading a parsed response must check it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int ReqStatusFieldNumber = 1;

    /// <summary>
    /// 层数
    /// </summary>
    private int floor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Floor {
      get { return floor_; }
      set {
        floor_ = value;
      }
    }

    public const int FloorFieldNumber = 2;

    /// <summary>
    /// 　地图ID
    /// </summary>
    private int mapId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
      }
    }

    /// <summary>
    /// MapId is field 4, so its tag is 32 (4 &lt;&lt; 3 | 0).
    /// </summary>
    public const int MapIdFieldNumber = 4;

    private readonly pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> heroInfo_ = new pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo>();
    /// <summary>
    /// 英雄信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> HeroInfo {
      get { return heroInfo_; }
    }

    public const int HeroInfoFieldNumber = 5;
    /// <summary>
    /// Each hero entry is written as its own tag 42 record (5 &lt;&lt; 3 | 2) followed by its byte
    /// length and body. Message lists cannot be packed, so n heroes cost n tags.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayFortressHeroInfo> _repeated_heroInfo_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.ReplayFortressHeroInfo.Parser);

    /// <summary>
    /// 0：待探索阶段，1：决战阶段，2：通关阶段
    /// </summary>
    private int status_;
    /// <summary>
    /// A Status of 0 is never written, so a snapshot in the first listed stage carries no tag 48.
    /// Merging it into an existing object keeps that object's old Status.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int StatusFieldNumber = 6;

    /// <summary>
    /// 最后的地块
    /// </summary>
    private int lastGrid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastGrid {
      get { return lastGrid_; }
      set {
        lastGrid_ = value;
      }
    }

    public const int LastGridFieldNumber = 7;

    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 操作过的地块
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    public const int OverGridListFieldNumber = 8;
    /// <summary>
    /// Packed codec with tag 66 = 8 &lt;&lt; 3 | 2; MergeFrom also takes tag 64 for unpacked
    /// entries. Example: OverGridList [3, 130] writes 66, length 3, then 3 and the two-byte 130,
    /// five bytes in total.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(66);

    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> myTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    /// <summary>
    /// 拥有的科技
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> MyTechList {
      get { return myTechList_; }
    }

    public const int MyTechListFieldNumber = 9;
    /// <summary>
    /// MyTechList entries are nested messages under tag 74 (9 &lt;&lt; 3 | 2), one record per
    /// entry, and each merge appends to them.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_myTechList_codec
        = pb::FieldCodec.ForMessage(74, global::Gamelogic.TechRecord.Parser);

    private readonly pbc::RepeatedField<int> itemList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ItemList {
      get { return itemList_; }
    }

    public const int ItemListFieldNumber = 10;
    /// <summary>
    /// ItemList, RelicList and CurrentUsedPotionIDList use the same packed layout under tags 82, 90
    /// and 98. On read, each one also accepts its unpacked tag, one lower (80, 88, 96).
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemList_codec
        = pb::FieldCodec.ForInt32(82);

    private readonly pbc::RepeatedField<int> relicList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RelicList {
      get { return relicList_; }
    }

    public const int RelicListFieldNumber = 11;
    private static readonly pb::FieldCodec<int> _repeated_relicList_codec
        = pb::FieldCodec.ForInt32(90);

    private readonly pbc::RepeatedField<int> currentUsedPotionIDList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 当前已经使用的药剂ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> CurrentUsedPotionIDList {
      get { return currentUsedPotionIDList_; }
    }

    public const int CurrentUsedPotionIDListFieldNumber = 12;
    private static readonly pb::FieldCodec<int> _repeated_currentUsedPotionIDList_codec
        = pb::FieldCodec.ForInt32(98);

    /// <summary>
    /// 兑换鸡7（优惠活动一）战场献祭金币（设置过，最高）
    /// </summary>
    private global::Gamelogic.FortressGoodData curCoin_;
    /// <summary>
    /// A null value means no tag 13 is sent. A CurCoin whose own fields are all default is still
    /// sent, as a tag plus a zero length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGoodData CurCoin {
      get { return curCoin_; }
      set {
        curCoin_ = value;
      }
    }

    public const int CurCoinFieldNumber = 13;

    /// <summary>
    /// 兑换鸡7（优惠活动一）战场剩余门票
    /// </summary>
    private global::Gamelogic.GoodData remainTicket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData RemainTicket {
      get { return remainTicket_; }
      set {
        remainTicket_ = value;
      }
    }

    public const int RemainTicketFieldNumber = 14;

    /// <summary>
    /// 兑换鸡7（优惠活动一）战场宠物信息
    /// </summary>
    private global::Gamelogic.ReplayUserPetInfo petInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo PetInfo {
      get { return petInfo_; }
      set {
        petInfo_ = value;
      }
    }

    public const int PetInfoFieldNumber = 15;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Nested records are written only when non-null, and WriteMessage puts each record's size
      // before its bytes, so each nested class's CalculateSize must match its WriteTo.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Floor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Floor);
      }
      if (MapId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MapId);
      }
      // Lists sit among the scalars by field number, keeping the output ascending: fields 1, 2, 4,
      // 5, 6, 7, then 8 to 12, then 13 to 15.
      heroInfo_.WriteTo(output, _repeated_heroInfo_codec);
      if (Status != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Status);
      }
      if (LastGrid != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(LastGrid);
      }
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      myTechList_.WriteTo(output, _repeated_myTechList_codec);
      itemList_.WriteTo(output, _repeated_itemList_codec);
      relicList_.WriteTo(output, _repeated_relicList_codec);
      currentUsedPotionIDList_.WriteTo(output, _repeated_currentUsedPotionIDList_codec);
      if (curCoin_ != null) {
        // Tags 106, 114 and 122 for fields 13 to 15 are still below 128 and fit in one byte, which
        // is why CalculateSize adds 1 for each.
        output.WriteRawTag(106);
        output.WriteMessage(CurCoin);
      }
      if (remainTicket_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(RemainTicket);
      }
      if (petInfo_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(PetInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This must keep the same presence tests as WriteTo; a mismatch would hand an enclosing
      // writer a wrong length prefix.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Floor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
      }
      if (MapId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      size += heroInfo_.CalculateSize(_repeated_heroInfo_codec);
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (LastGrid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastGrid);
      }
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      size += myTechList_.CalculateSize(_repeated_myTechList_codec);
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += relicList_.CalculateSize(_repeated_relicList_codec);
      size += currentUsedPotionIDList_.CalculateSize(_repeated_currentUsedPotionIDList_codec);
      if (curCoin_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurCoin);
      }
      if (remainTicket_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainTicket);
      }
      if (petInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, at the end of the input or of the current length
      // limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags this switch does not list, field number 3 among them, are skipped and not kept,
          // so they vanish if the object is written back out.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each nested record is created the first time its tag appears and merged into
            // afterwards, so a second tag 10 updates the fields of the same ReqStatus.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Floor = input.ReadInt32();
            break;
          }
          case 32: {
            MapId = input.ReadInt32();
            break;
          }
          case 42: {
            // Hero entries are parsed by ReplayFortressHeroInfo's parser and appended, so parsing
            // into a reused object grows the list instead of resetting it.
            heroInfo_.AddEntriesFrom(input, _repeated_heroInfo_codec);
            break;
          }
          case 48: {
            Status = input.ReadInt32();
            break;
          }
          case 56: {
            LastGrid = input.ReadInt32();
            break;
          }
          case 66:
          case 64: {
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          case 74: {
            myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
            break;
          }
          case 82:
          case 80: {
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          case 90:
          case 88: {
            relicList_.AddEntriesFrom(input, _repeated_relicList_codec);
            break;
          }
          case 98:
          case 96: {
            currentUsedPotionIDList_.AddEntriesFrom(input, _repeated_currentUsedPotionIDList_codec);
            break;
          }
          case 106: {
            if (curCoin_ == null) {
              curCoin_ = new global::Gamelogic.FortressGoodData();
            }
            input.ReadMessage(curCoin_);
            break;
          }
          case 114: {
            if (remainTicket_ == null) {
              remainTicket_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(remainTicket_);
            break;
          }
          case 122: {
            if (petInfo_ == null) {
              petInfo_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(petInfo_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
