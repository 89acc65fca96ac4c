/*
 * Carries a countdown gift reply as a protobuf message: a status sub-message, an IconId, a Gift
 * commodity message and a LeftTime count. WriteTo and CalculateSize run the same four checks in
 * field order and count or write only set or non-zero values. MergeFrom reads tags until the input
 * ends, merges into existing sub-messages and overwrites the scalars.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  ///  获取时间倒计时礼包数据
  /// </summary>
  public sealed partial class ResGetTaskTimeGiftData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetTaskTimeGiftData> _parser = new pb::MessageParser<ResGetTaskTimeGiftData>(() => { return new ResGetTaskTimeGiftData(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetTaskTimeGiftData> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int IconIdFieldNumber = 2;
    private int iconId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    public const int GiftFieldNumber = 3;
    /// <summary>
    /// The setter accepts null, which WriteTo and CalculateSize treat as no gift, and they skip
    /// field 3 entirely.
    /// </summary>
    private global::Gamelogic.CashTaskCommoditys gift_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.CashTaskCommoditys Gift {
      get { return gift_; }
      set {
        gift_ = value;
      }
    }

    /// <summary>
    /// LeftTime is field 4 as a 64-bit varint, tag 32; a zero value is not sent, so a reader cannot
    /// tell zero from absent.
    /// </summary>
    public const int LeftTimeFieldNumber = 4;
    private long leftTime_;

    /// <summary>
    ///  计时时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      if (gift_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Gift);
      }
      if (LeftTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(LeftTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (gift_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gift);
      }
      if (LeftTime != 0L) {
        // Varint length grows by one byte per seven bits: 86400 needs three bytes, so the field
        // costs 4, while a negative value takes ten bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Skipping unmatched tags lets the reader step over fields it has no case for.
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
            IconId = input.ReadInt32();
            break;
          }
          case 26: {
            // The gift is created only when it first appears and is then merged into, so two gift
            // entries in one stream combine rather than the second replacing the first.
            if (gift_ == null) {
              gift_ = new global::Gamelogic.CashTaskCommoditys();
            }
            input.ReadMessage(gift_);
            break;
          }
          case 32: {
            LeftTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
