/*
 * Carries a reply holding a status message, a reward message and an item message, and encodes each
 * to and from the protobuf wire format. WriteTo and CalculateSize skip the same null fields in the
 * same order, so the size computed up front matches the bytes written. MergeFrom reads tags until
 * the stream ends and fills the fields it recognises.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 结果
  /// </summary>
  public sealed class ResAdventureMonsterWin : pb::IMessage {
    private static readonly pb::MessageParser<ResAdventureMonsterWin> _parser = new pb::MessageParser<ResAdventureMonsterWin>(() => new ResAdventureMonsterWin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResAdventureMonsterWin> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 指令状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RewardDataFieldNumber = 3;
    private CommonRewardData rewardData_;
    /// <summary>
    /// 奖励物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonRewardData RewardData {
      get { return rewardData_; }
      set {
        rewardData_ = value;
      }
    }

    public const int ItemDataFieldNumber = 4;
    private GoodData itemData_;
    /// <summary>
    /// 转盘道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
        // Likewise 26 is field 3 and 34 is field 4, and this message declares no field 2.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (rewardData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(RewardData);
      }
      if (itemData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ItemData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // Each present sub-message costs one tag byte plus its length prefix and body. For
        // example, a RewardData whose own size is 5 adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (rewardData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
      }
      if (itemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not declare, including any field 2, are read past and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated occurrence of the same field merges into the existing object rather than
            // replacing it, as protobuf requires for embedded messages.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 26: {
            if (rewardData_ == null) {
              rewardData_ = new global::Gamelogic.CommonRewardData();
            }
            input.ReadMessage(rewardData_);
            break;
          }
          case 34: {
            if (itemData_ == null) {
              itemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
        }
      }
    }

  }

}
