/*
 * Response for one mail: a status submessage, an int mail id, a GetRewardList and an
 * UnReceiveSign, numbered 1 to 4 in that order. WriteTo emits them in field-number order, and each
 * of its conditions has a matching one in CalculateSize so the size stays exact. MergeFrom lets
 * the last MailId win while merging repeated submessages into the instance it already holds,
 * creating each one only when its tag first appears.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///领取单封邮件奖励返回
/// </summary>
public sealed class ResGetOneMailRewards : pb::IMessage {
  private static readonly pb::MessageParser<ResGetOneMailRewards> _parser = new pb::MessageParser<ResGetOneMailRewards>(() => new ResGetOneMailRewards());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetOneMailRewards> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>
  /// The only scalar field here; its tag 16 is a varint, unlike the length-delimited tags 10, 26
  /// and 34 of the submessages.
  /// </summary>
  public const int MailIdFieldNumber = 2;
  private int mailId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MailId {
    get { return mailId_; }
    set {
      mailId_ = value;
    }
  }

  public const int GetRewardsFieldNumber = 3;
  private GetRewardList getRewards_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetRewardList GetRewards {
    get { return getRewards_; }
    set {
      getRewards_ = value;
    }
  }

  public const int MailunReceiveSignFieldNumber = 4;
  private UnReceiveSign mailunReceiveSign_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UnReceiveSign MailunReceiveSign {
    get { return mailunReceiveSign_; }
    set {
      mailunReceiveSign_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (MailId != 0) {
      // Skipped at zero, the default a reader falls back to, so a zero id and a missing id decode
      // the same.
      output.WriteRawTag(16);
      output.WriteInt32(MailId);
    }
    if (getRewards_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(GetRewards);
    }
    if (mailunReceiveSign_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(MailunReceiveSign);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (MailId != 0) {
      // Varints take 1 to 5 bytes for non-negative values and 10 for negatives; MailId 300 adds 1
      // + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MailId);
    }
    if (getRewards_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
    }
    if (mailunReceiveSign_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MailunReceiveSign);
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
          // Assigned, not merged: a later field-2 value replaces an earlier one.
          MailId = input.ReadInt32();
          break;
        }
        case 26: {
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
        case 34: {
          // The case labels must match WriteTo's raw tags; a mismatch would send the field to the
          // skip branch and drop it.
          if (mailunReceiveSign_ == null) {
            mailunReceiveSign_ = new UnReceiveSign();
          }
          input.ReadMessage(mailunReceiveSign_);
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
