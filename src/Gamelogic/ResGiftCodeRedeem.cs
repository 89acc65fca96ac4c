/*
 * Encodes and decodes a protocol buffer message with a ReqStatus sub-message at field 1 and a
 * GetRewardList sub-message at field 2. WriteTo and CalculateSize treat null as absent and test
 * the same fields in the same order, so the size matches the written bytes. MergeFrom creates each
 * sub-message lazily and merges into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGiftCodeRedeem : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGiftCodeRedeem> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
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
      // There is no null check. Assigning null removes field 2 from the encoded output.
      getRewards_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (getRewards_ != null) {
      output.WriteRawTag(18);
      // Tag 18 is field 2, length-delimited. The nested message is prefixed with its own byte
      // length.
      output.WriteMessage(GetRewards);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (getRewards_ != null) {
      // A nested message of 10 bytes adds 1 tag byte + 1 length byte + 10 = 12.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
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
        case 18: {
          // An existing GetRewardList, including one assigned before parsing, is merged into
          // rather than replaced.
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResGiftCodeRedeem> _parser = new pb::MessageParser<ResGiftCodeRedeem>(() => new ResGiftCodeRedeem());
}
#endregion
}
#endregion Designer generated code
