/*
 * Holds protobuf message classes for resonance responses, a resonance site acceleration request
 * and response, and an artifact level-up request, each reading and writing the wire format
 * directly through Google.Protobuf's coded streams. For every message, CalculateSize predicts the
 * byte count, WriteTo emits present fields in ascending field-number order, and MergeFrom reads
 * tags until the stream yields 0, dispatching on each tag and skipping unknown ones. Zero numbers,
 * empty strings, null sub-messages and empty lists are never written, so a reader sees them
 * exactly as if they were absent. Each static Parser builds a fresh instance from its factory and
 * fills it through MergeFrom, and list fields have no setter, so callers change their contents in
 * place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 女妖王姿态升级返回
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ResUpgradeResonanceLimit : pb::IMessage {
    /// <summary>
    /// Response to a resonance limit upgrade, carrying status, updated resonance info, spent and
    /// gained goods, balances, changed equipment, new heroes and the new limit level. Because
    /// MergeFrom appends to lists, merging the same bytes twice into one instance doubles every
    /// list, while Parser always starts from an empty instance.
    /// </summary>
    public static pb::MessageParser<ResUpgradeResonanceLimit> Parser { get { return _parser; } }
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      // The setter accepts null; a null status is simply left out by WriteTo and CalculateSize.
      set {
        reqStatus_ = value;
      }
    }
    /// <summary>
    /// Tag 10 used for this field is field 1 shifted left three bits with wire type 2
    /// (length-delimited), that is (1 &lt;&lt; 3) | 2.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    /// <summary>
    /// 女妖王共鸣信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserResonanceInfo ResonanceInfo {
      get { return resonanceInfo_; }
      set {
        resonanceInfo_ = value;
      }
    }
    public const int ResonanceInfoFieldNumber = 2;
    private UserResonanceInfo resonanceInfo_;

    /// <summary>
    /// 消耗物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<GoodData> CurItem {
      get { return curItem_; }
    }
    public const int CurItemFieldNumber = 3;
    /// <summary>
    /// Created once and never replaced, so the list is never null; with no setter, callers clear or
    /// add items on this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<GoodData> curItem_ = new pbc::RepeatedField<GoodData>();

    /// <summary>
    /// 增加的金币
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OutputGold {
      get { return outputGold_; }
      set {
        outputGold_ = value;
      }
    }
    public const int OutputGoldFieldNumber = 4;
    /// <summary>
    /// Sent as tag 33, which is field 4 with wire type 1 (fixed 64-bit), so a present value always
    /// costs 9 bytes.
    /// </summary>
    private double outputGold_;

    /// <summary>
    /// 升级计算得到的物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<GoodData> OutputItemList {
      get { return outputItemList_; }
    }
    public const int OutputItemListFieldNumber = 5;
    private readonly pbc::RepeatedField<GoodData> outputItemList_ = new pbc::RepeatedField<GoodData>();

    /// <summary>
    /// 当前余额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }
    public const int GoldFieldNumber = 6;
    private double gold_;

    /// <summary>
    /// 当前物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<GoodData> ItemList {
      get { return itemList_; }
    }
    public const int ItemListFieldNumber = 7;
    private readonly pbc::RepeatedField<GoodData> itemList_ = new pbc::RepeatedField<GoodData>();

    /// <summary>
    /// 改变的装备
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserEquipIDList {
      get { return userEquipIDList_; }
    }
    public const int UserEquipIDListFieldNumber = 8;
    /// <summary>
    /// Encoded packed under tag 66 (field 8, wire type 2); MergeFrom also accepts the unpacked tag
    /// 64.
    /// </summary>
    private readonly pbc::RepeatedField<int> userEquipIDList_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// 新的英雄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<UserHeroInfo> NewHeroList {
      get { return newHeroList_; }
    }
    public const int NewHeroListFieldNumber = 9;
    private readonly pbc::RepeatedField<UserHeroInfo> newHeroList_ = new pbc::RepeatedField<UserHeroInfo>();

    /// <summary>
    /// 升级后的解锁等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceLimitLevel {
      get { return resonanceLimitLevel_; }
      set {
        resonanceLimitLevel_ = value;
      }
    }
    public const int ResonanceLimitLevelFieldNumber = 10;
    /// <summary>
    /// Sent as tag 80, field 10 with wire type 0 (varint).
    /// </summary>
    private int resonanceLimitLevel_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteTo must produce exactly the bytes CalculateSize counts, since nested messages are
      // framed by length prefixes taken from that count; changing one without the other corrupts
      // the framing.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (resonanceInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ResonanceInfo);
      }
      // An empty list writes nothing; otherwise each GoodData gets its own tag 26 followed by a
      // length prefix and its body.
      curItem_.WriteTo(output, _repeated_curItem_codec);
      // The comparison treats negative zero as equal to 0D, so -0.0 is dropped as well, while NaN
      // differs from zero and is written.
      if (OutputGold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
      // Packed form: one tag 66, one length, then each value as a varint; for example [3, 300]
      // becomes 66, 3, 0x03, 0xAC, 0x02, five bytes in all.
      userEquipIDList_.WriteTo(output, _repeated_userEquipIDList_codec);
      newHeroList_.WriteTo(output, _repeated_newHeroList_codec);
      // A value of 5 is written as the two bytes 80 and 5; a negative value is sign-extended to a
      // 10-byte varint.
      if (ResonanceLimitLevel != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(ResonanceLimitLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every tag here costs one byte because field numbers up to 15 together with the 3-bit wire
      // type fit in a single varint byte.
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body, so
        // only the tag byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (resonanceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResonanceInfo);
      }
      size += curItem_.CalculateSize(_repeated_curItem_codec);
      if (OutputGold != 0D) {
        // One tag byte plus the fixed 8 bytes of a double, regardless of the value.
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      // For the packed list this is tag plus length varint plus the sum of the element varints,
      // and 0 when the list is empty.
      size += userEquipIDList_.CalculateSize(_repeated_userEquipIDList_codec);
      size += newHeroList_.CalculateSize(_repeated_newHeroList_codec);
      if (ResonanceLimitLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceLimitLevel);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input or of the current length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including known fields sent with an unexpected wire type, are skipped
            // and their data is not kept, so it is lost when the message is written again.
            input.SkipLastField();
            break;
          case 10: {
            // An existing sub-message is merged into rather than replaced, so its earlier values
            // survive unless the incoming bytes overwrite them.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (resonanceInfo_ == null) {
              resonanceInfo_ = new UserResonanceInfo();
            }
            input.ReadMessage(resonanceInfo_);
            break;
          }
          case 26: {
            // Appends to whatever the list already holds; nothing here clears it first.
            curItem_.AddEntriesFrom(input, _repeated_curItem_codec);
            break;
          }
          case 33: {
            // If the same scalar appears more than once, the last occurrence wins.
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            outputItemList_.AddEntriesFrom(input, _repeated_outputItemList_codec);
            break;
          }
          case 49: {
            Gold = input.ReadDouble();
            break;
          }
          case 58: {
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          // Both the packed tag 66 and the single-value tag 64 are accepted, so either encoding
          // from the sender fills the same list.
          case 66:
          case 64: {
            userEquipIDList_.AddEntriesFrom(input, _repeated_userEquipIDList_codec);
            break;
          }
          case 74: {
            newHeroList_.AddEntriesFrom(input, _repeated_newHeroList_codec);
            break;
          }
          case 80: {
            ResonanceLimitLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// One shared parser whose factory lambda creates the empty instance that parsing fills.
    /// </summary>
    private static readonly pb::MessageParser<ResUpgradeResonanceLimit> _parser = new pb::MessageParser<ResUpgradeResonanceLimit>(() => new ResUpgradeResonanceLimit());
    /// <summary>
    /// The tag given to each codec serves for writing every element and for reading in
    /// AddEntriesFrom, so it must match the case label in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_curItem_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.GoodData.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Creating the int codec with tag 66, whose wire type is 2, makes the list written in packed
    /// form.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userEquipIDList_codec
        = pb::FieldCodec.ForInt32(66);
    private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_newHeroList_codec
        = pb::FieldCodec.ForMessage(74, global::Gamelogic.UserHeroInfo.Parser);
  }

  /// <summary>
  /// Response to unlocking a resonance site, giving status, the unlock value, one consumed item and
  /// the diamonds spent; unlike the upgrade response, CurItem here is a single GoodData, not a
  /// list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ResUnlockResonanceSite : pb::IMessage {
    public static pb::MessageParser<ResUnlockResonanceSite> Parser { get { return _parser; } }
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    /// <summary>
    /// 解锁成功后的枚举
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurUnlock {
      get { return curUnlock_; }
      set {
        curUnlock_ = value;
      }
    }
    public const int CurUnlockFieldNumber = 2;
    private int curUnlock_;

    /// <summary>
    /// 消耗物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData CurItem {
      get { return curItem_; }
      set {
        curItem_ = value;
      }
    }
    public const int CurItemFieldNumber = 3;
    /// <summary>
    /// Null by default; WriteTo writes it only once set, and MergeFrom creates it when tag 26
    /// arrives.
    /// </summary>
    private GoodData curItem_;

    /// <summary>
    /// 消耗钻石
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }
    public const int DiamondFieldNumber = 4;
    private int diamond_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is field 2 with wire type 0; a zero unlock value is not sent.
      if (CurUnlock != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurUnlock);
      }
      if (curItem_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(CurItem);
      }
      // Diamond is field 4, so its tag is 32, written after the item in field 3.
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Sizes follow the same presence checks as WriteTo, in the same order.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurUnlock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurUnlock);
      }
      if (curItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurItem);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurUnlock = input.ReadInt32();
            break;
          }
          case 26: {
            // The item is created only on first arrival, and later occurrences merge into it.
            if (curItem_ == null) {
              curItem_ = new GoodData();
            }
            input.ReadMessage(curItem_);
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResUnlockResonanceSite> _parser = new pb::MessageParser<ResUnlockResonanceSite>(() => new ResUnlockResonanceSite());
  }

  /// <summary>
  /// Response with the resonance page state: linked target, unlocked site records, highest site,
  /// unlock costs, limit levels, acceleration cost and target ids. No field 3 is declared, so an
  /// incoming tag 26 goes to the default branch and is skipped.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ResGetResonancePage : pb::IMessage {
    public static pb::MessageParser<ResGetResonancePage> Parser { get { return _parser; } }
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    /// <summary>
    /// 共鸣协同位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonancedTarget {
      get { return resonancedTarget_; }
      set {
        resonancedTarget_ = value;
      }
    }
    public const int ResonancedTargetFieldNumber = 2;
    private int resonancedTarget_;

    /// <summary>
    /// 已解锁共鸣槽位信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResonanceSiteRecord> ResonanceList {
      get { return resonanceList_; }
    }
    public const int ResonanceListFieldNumber = 4;
    /// <summary>
    /// Each record is sent under tag 34, field 4 with wire type 2, with its own length prefix.
    /// </summary>
    private readonly pbc::RepeatedField<ResonanceSiteRecord> resonanceList_ = new pbc::RepeatedField<ResonanceSiteRecord>();

    /// <summary>
    /// 目前最大解锁位
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AllSite {
      get { return allSite_; }
      set {
        allSite_ = value;
      }
    }
    public const int AllSiteFieldNumber = 5;
    private int allSite_;

    /// <summary>
    /// 当前页解锁所需钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondCost {
      get { return diamondCost_; }
      set {
        diamondCost_ = value;
      }
    }
    public const int DiamondCostFieldNumber = 6;
    private int diamondCost_;

    /// <summary>
    /// 当前页解锁所需道具数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ItemCost {
      get { return itemCost_; }
      set {
        itemCost_ = value;
      }
    }
    public const int ItemCostFieldNumber = 7;
    private int itemCost_;

    /// <summary>
    /// 共鸣解锁状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceLimitLevel {
      get { return resonanceLimitLevel_; }
      set {
        resonanceLimitLevel_ = value;
      }
    }
    public const int ResonanceLimitLevelFieldNumber = 8;
    private int resonanceLimitLevel_;

    /// <summary>
    /// 共鸣解锁等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceLimitHeroLevel {
      get { return resonanceLimitHeroLevel_; }
      set {
        resonanceLimitHeroLevel_ = value;
      }
    }
    public const int ResonanceLimitHeroLevelFieldNumber = 9;
    private int resonanceLimitHeroLevel_;

    /// <summary>
    /// 加速解锁共鸣槽位所需钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AcceCooldiamondCost {
      get { return acceCooldiamondCost_; }
      set {
        acceCooldiamondCost_ = value;
      }
    }
    public const int AcceCooldiamondCostFieldNumber = 10;
    private int acceCooldiamondCost_;

    /// <summary>
    /// 共鸣目标列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ResonanceTargetIdList {
      get { return resonanceTargetIdList_; }
    }
    public const int ResonanceTargetIdListFieldNumber = 11;
    /// <summary>
    /// Field 11 is sent packed under tag 90, that is (11 &lt;&lt; 3) | 2; the unpacked tag 88 is
    /// also read.
    /// </summary>
    private readonly pbc::RepeatedField<int> resonanceTargetIdList_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ResonancedTarget != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ResonancedTarget);
      }
      // The site list is written between field 2 and field 5 to keep fields in ascending order.
      resonanceList_.WriteTo(output, _repeated_resonanceList_codec);
      if (AllSite != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(AllSite);
      }
      if (DiamondCost != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(DiamondCost);
      }
      if (ItemCost != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ItemCost);
      }
      if (ResonanceLimitLevel != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(ResonanceLimitLevel);
      }
      if (ResonanceLimitHeroLevel != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ResonanceLimitHeroLevel);
      }
      if (AcceCooldiamondCost != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(AcceCooldiamondCost);
      }
      // Written last because field 11 is the highest number in this message.
      resonanceTargetIdList_.WriteTo(output, _repeated_resonanceTargetIdList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ResonancedTarget != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonancedTarget);
      }
      // Adds nothing when the list is empty; otherwise each record costs a tag byte, a length
      // prefix and its body.
      size += resonanceList_.CalculateSize(_repeated_resonanceList_codec);
      if (AllSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllSite);
      }
      if (DiamondCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondCost);
      }
      if (ItemCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemCost);
      }
      if (ResonanceLimitLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceLimitLevel);
      }
      if (ResonanceLimitHeroLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceLimitHeroLevel);
      }
      if (AcceCooldiamondCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AcceCooldiamondCost);
      }
      // Same packed sizing as the equipment list in the upgrade response: tag, length varint and
      // element varints.
      size += resonanceTargetIdList_.CalculateSize(_repeated_resonanceTargetIdList_codec);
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
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ResonancedTarget = input.ReadInt32();
            break;
          }
          // Each tag 34 carries one record, which is appended to the list.
          case 34: {
            resonanceList_.AddEntriesFrom(input, _repeated_resonanceList_codec);
            break;
          }
          case 40: {
            AllSite = input.ReadInt32();
            break;
          }
          case 48: {
            DiamondCost = input.ReadInt32();
            break;
          }
          case 56: {
            ItemCost = input.ReadInt32();
            break;
          }
          case 64: {
            ResonanceLimitLevel = input.ReadInt32();
            break;
          }
          case 72: {
            ResonanceLimitHeroLevel = input.ReadInt32();
            break;
          }
          case 80: {
            AcceCooldiamondCost = input.ReadInt32();
            break;
          }
          // Both the packed tag 90 and the single-value tag 88 go into the same target id list.
          case 90:
          case 88: {
            resonanceTargetIdList_.AddEntriesFrom(input, _repeated_resonanceTargetIdList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResGetResonancePage> _parser = new pb::MessageParser<ResGetResonancePage>(() => new ResGetResonancePage());
    private static readonly pb::FieldCodec<global::Gamelogic.ResonanceSiteRecord> _repeated_resonanceList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.ResonanceSiteRecord.Parser);
    /// <summary>
    /// Tag 90 has wire type 2, which makes the codec write the list packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_resonanceTargetIdList_codec
        = pb::FieldCodec.ForInt32(90);
  }

  /// <summary>
  /// Request to speed up a resonance site, carrying only the page number in field 2; with CurSite 0
  /// the message writes zero bytes and CalculateSize returns 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ReqResonanceAcceSite : pb::IMessage {
    public static pb::MessageParser<ReqResonanceAcceSite> Parser { get { return _parser; } }
    /// <summary>
    /// 当前页码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurSite {
      get { return curSite_; }
      set {
        curSite_ = value;
      }
    }
    public const int CurSiteFieldNumber = 2;
    private int curSite_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 16 is field 2 as a varint; field 1 is not used by this request.
      if (CurSite != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurSite);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CurSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurSite);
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
          // Any tag other than 16 is skipped, so extra fields from a sender are ignored.
          case 16: {
            CurSite = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReqResonanceAcceSite> _parser = new pb::MessageParser<ReqResonanceAcceSite>(() => new ReqResonanceAcceSite());
  }

  /// <summary>
  /// Response to the acceleration request, returning status, the page number in field 2 and a
  /// diamond count in field 4 under tag 32.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ResResonanceAcceSite : pb::IMessage {
    public static pb::MessageParser<ResResonanceAcceSite> Parser { get { return _parser; } }
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    /// <summary>
    /// 要解锁页码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurSite {
      get { return curSite_; }
      set {
        curSite_ = value;
      }
    }
    public const int CurSiteFieldNumber = 2;
    private int curSite_;

    /// <summary>
    /// 钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }
    public const int DiamondFieldNumber = 4;
    private int diamond_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CurSite != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurSite);
      }
      // A diamond count of zero is left out and reads back as zero.
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurSite);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurSite = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResResonanceAcceSite> _parser = new pb::MessageParser<ResResonanceAcceSite>(() => new ResResonanceAcceSite());
  }

  /// <summary>
  /// Request to level up an artifact, naming the user by string and the hero by integer id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ReqArtifactLevelUp : pb::IMessage {
    public static pb::MessageParser<ReqArtifactLevelUp> Parser { get { return _parser; } }
    /// <summary>
    /// user id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so userId_ is never null and the
        // Length checks in WriteTo and CalculateSize cannot fail.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, so a new request omits field 1 until a user id is set.
    /// </summary>
    private string userId_ = "";

    /// <summary>
    /// ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty user id is not written; a reader then gets the empty default back.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix; for "abc" this is 1 +
        // 3, giving 5 bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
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
            // The value read goes through the setter, so the field stays non-null after parsing.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserHeroId = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Parser output for this request starts with UserId "" and UserHeroId 0 before the bytes are
    /// merged in.
    /// </summary>
    private static readonly pb::MessageParser<ReqArtifactLevelUp> _parser = new pb::MessageParser<ReqArtifactLevelUp>(() => new ReqArtifactLevelUp());
  }
}

#endregion Designer generated code
