/*
 * Response holding three optional submessages, a status, a GetRewardList and an UnReceiveSign,
 * each under its own length-delimited tag. A null field means absent: WriteTo and CalculateSize
 * skip nulls with identical checks, so the computed size equals the bytes written. MergeFrom walks
 * tags until the input ends, creating each submessage on first sight and merging repeats into it,
 * and skips any tag it does not know.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///领取全部邮件奖励返回
/// </summary>
public sealed class ResGetAllMailRewards : pb::IMessage {
  private static readonly pb::MessageParser<ResGetAllMailRewards> _parser = new pb::MessageParser<ResGetAllMailRewards>(() => new ResGetAllMailRewards());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetAllMailRewards> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null by default; a message parsed without field 1 leaves it null, so readers must check before
  /// use.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int GetRewardsFieldNumber = 2;
  private GetRewardList getRewards_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetRewardList GetRewards {
    get { return getRewards_; }
    set {
      getRewards_ = value;
    }
  }

  public const int MailunReceiveSignFieldNumber = 3;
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
      // WriteMessage puts the submessage's length varint before its body, which ComputeMessageSize
      // accounts for below.
      output.WriteMessage(ReqStatus);
    }
    if (getRewards_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(GetRewards);
    }
    if (mailunReceiveSign_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(MailunReceiveSign);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (getRewards_ != null) {
      // A 20-byte GetRewardList adds 1 tag byte + 1 length byte + 20 = 22.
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
    // ReadTag returns 0 at the end of input, or at the end of the enclosing length when this is
    // read as a nested message, which ends the loop.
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
          // Lazy creation lets a second field-2 record merge into the first rather than overwrite
          // it.
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
        case 26: {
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
