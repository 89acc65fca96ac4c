/*
 * Defines the response for claiming stamina or diamonds, encoding and decoding itself in the
 * protobuf binary format. It carries a status, a redeem type, the amount obtained this time, the
 * player's current diamonds, the current stamina held as a double, and seconds until the next
 * refresh as a long. WriteTo and CalculateSize share one field order and the same default checks,
 * so the computed size matches the written bytes. MergeFrom reads tags until the input ends; a
 * scalar read twice keeps its last value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 领取体力或者钻石
  /// </summary>
  public sealed class ResRedeemGold : pb::IMessage
  {
    private static readonly pb::MessageParser<ResRedeemGold> _parser = new pb::MessageParser<ResRedeemGold>(() => new ResRedeemGold());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResRedeemGold> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Tags are field number × 8 + wire type: varint fields 2, 3, 4 and 6 give 16, 24, 32 and 48,
    /// and the double in field 5 gives 41.
    /// </summary>
    public const int RedeemTypeFieldNumber = 2;
    /// <summary>
    /// Zero is not written, so a redeem type of 0 cannot be distinguished from an absent one.
    /// </summary>
    private int redeemType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RedeemType {
      get { return redeemType_; }
      set {
        redeemType_ = value;
      }
    }

    public const int CurTimeGetGoldFieldNumber = 3;
    private int curTimeGetGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurTimeGetGold {
      get { return curTimeGetGold_; }
      set {
        curTimeGetGold_ = value;
      }
    }

    public const int DiamondFieldNumber = 4;
    private int diamond_;
    /// <summary>
    /// 当前玩家拥有的钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int GoldFieldNumber = 5;
    /// <summary>
    /// Gold is a double on the wire, so fractional stamina values survive a round trip.
    /// </summary>
    private double gold_;
    /// <summary>
    /// 当前玩家拥有的体力数量 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    public const int NextRefreshLeftSecFieldNumber = 6;
    /// <summary>
    /// A long uses the same varint rule, where a value such as 3600 takes 2 bytes and any negative
    /// value takes 10.
    /// </summary>
    private long nextRefreshLeftSec_;
    /// <summary>
    /// 下次刷新倒计时 单位：秒数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextRefreshLeftSec {
      get { return nextRefreshLeftSec_; }
      set {
        nextRefreshLeftSec_ = value;
      }
    }

    /// <summary>
    /// Each field is emitted only when it differs from its default, and the fields follow number
    /// order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (RedeemType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RedeemType);
      }
      if (CurTimeGetGold != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CurTimeGetGold);
      }
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
      // Negative zero equals 0D and is dropped, while NaN differs from zero and is written.
      if (Gold != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(Gold);
      }
      if (NextRefreshLeftSec != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(NextRefreshLeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (RedeemType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedeemType);
      }
      if (CurTimeGetGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurTimeGetGold);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (Gold != 0D) {
        // A present double costs 1 tag byte + 8 bytes = 9, regardless of its value.
        size += 1 + 8;
      }
      if (NextRefreshLeftSec != 0L) {
        // ComputeInt64Size counts varint bytes. For example, 59 takes 1 byte and 200 takes 2, so
        // this line adds 2 or 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextRefreshLeftSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than the six below are skipped, so their contents are lost on
            // re-encoding.
            input.SkipLastField();
            break;
          case 10: {
            // The status is created once and merged into afterwards, so a second status entry
            // combines with the first instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            RedeemType = input.ReadInt32();
            break;
          }
          case 24: {
            CurTimeGetGold = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
          case 41: {
            Gold = input.ReadDouble();
            break;
          }
          case 48: {
            NextRefreshLeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}
#endregion Designer generated code
