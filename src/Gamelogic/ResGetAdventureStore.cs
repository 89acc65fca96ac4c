/*
 * Defines three messages for a store lookup: a request naming a user and a grid slot, a reply
 * carrying status, slot and one store entry, and the entry itself, which pairs a reward message
 * with an integer cost. ResGetAdventureStore nests an AdventureCommodity at field 3, so its size
 * and write paths call into that entry's own CalculateSize and WriteTo through the library. Each
 * class reads by looping over tags until the stream ends, skipping unknown ones, and writes only
 * fields that differ from their defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages

  /// <summary>
  ///仓库
  /// </summary>
  public sealed class AdventureCommodity : pb::IMessage {
    /// <summary>
    /// Parser creates an empty AdventureCommodity before each parse, and GoodData stays null unless
    /// field 1 arrives.
    /// </summary>
    private static readonly pb::MessageParser<AdventureCommodity> _parser = new pb::MessageParser<AdventureCommodity>(() => new AdventureCommodity());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdventureCommodity> Parser { get { return _parser; } }

    public const int GoodDataFieldNumber = 1;
    private CommonRewardData goodData_;
    /// <summary>
    /// 物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonRewardData GoodData {
      get { return goodData_; }
      set {
        goodData_ = value;
      }
    }

    public const int DiamondFieldNumber = 2;
    private int diamond_;
    /// <summary>
    /// 消耗
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (goodData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(GoodData);
      }
      // A cost of 0 is the default and is omitted. Tag 16 is field 2 as a varint, computed as (2
      // << 3) | 0.
      if (Diamond != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (goodData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoodData);
      }
      if (Diamond != 0) {
        // An Int32 varint takes 1 to 5 bytes for non-negative values but 10 for negatives, so a
        // Diamond of -1 adds 1 + 10 = 11.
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
            // The entry is allocated lazily and then merged into, so two occurrences of field 1
            // combine rather than the second replacing the first.
            if (goodData_ == null) {
              goodData_ = new global::Gamelogic.CommonRewardData();
            }
            input.ReadMessage(goodData_);
            break;
          }
          case 16: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 获取商店
  /// </summary>
  public sealed class ReqGetAdventureStore : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetAdventureStore> _parser = new pb::MessageParser<ReqGetAdventureStore>(() => new ReqGetAdventureStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetAdventureStore> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so UserId.Length in WriteTo and CalculateSize
    /// never dereferences null.
    /// </summary>
    private string userId_ = "";
    /// <summary>
    /// 用户ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is rejected with an ArgumentNullException, which keeps the non-null rule that the
        // Length checks depend on.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 格子位
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string is not sent. Otherwise tag 10 is followed by the UTF-8 byte length and the
      // bytes, so "ab" writes 10, 2, then two bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "ab" contributes 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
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
            // ReadString goes through the UserId setter, so the decoded value passes the same null
            // check.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 获取商店返回
  /// </summary>
  public sealed class ResGetAdventureStore : pb::IMessage {
    private static readonly pb::MessageParser<ResGetAdventureStore> _parser = new pb::MessageParser<ResGetAdventureStore>(() => new ResGetAdventureStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdventureStore> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 指令状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // May be set to null, which makes WriteTo and CalculateSize drop field 1 entirely.
        reqStatus_ = value;
      }
    }

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 当前格子位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int CommodityFieldNumber = 3;
    /// <summary>
    /// Holds a reference to the nested entry. Assigning shares the object, so later edits to it
    /// change what this reply writes.
    /// </summary>
    private global::Gamelogic.AdventureCommodity commodity_;
    /// <summary>
    /// 对应位置的商店
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.AdventureCommodity Commodity {
      get { return commodity_; }
      set {
        commodity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // The nested entry is written as tag 26, then a length prefix taken from its own
      // CalculateSize, then its fields.
      if (commodity_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Commodity);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (commodity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodity);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // For scalar fields the last occurrence wins, so a later GridId overwrites an earlier
            // one.
            GridId = input.ReadInt32();
            break;
          }
          case 26: {
            // Reuses an existing entry if one was assigned before parsing, merging the incoming
            // fields into it.
            if (commodity_ == null) {
              commodity_ = new global::Gamelogic.AdventureCommodity();
            }
            input.ReadMessage(commodity_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
