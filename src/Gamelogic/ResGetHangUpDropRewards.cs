/*
 * Represents a reply with a status, a time interval, an experience amount and a nested reward
 * list, in protobuf wire form. Two of the four fields are nested messages kept as null when
 * absent. One is a 32-bit varint, and one is a double written as eight fixed bytes. WriteTo,
 * CalculateSize and MergeFrom walk the fields in the same order and must stay in step.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///挂机收益
  /// </summary>
  public sealed class ResGetHangUpDropRewards : pb::IMessage {
    private ReqStatus reqStatus_;
    /// <summary>
    /// ReqStatusFieldNumber 1
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    [DebuggerNonUserCode]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    private int timeInterval_;
    /// <summary>
    /// TimeIntervalFieldNumber 2
    /// </summary>
    public const int TimeIntervalFieldNumber = 2;
    [DebuggerNonUserCode]
    public int TimeInterval {
      get { return timeInterval_; }
      set {
        timeInterval_ = value;
      }
    }

    /// <summary>
    /// Stored as a double, so it travels with the fixed 64-bit wire type rather than as a varint.
    /// </summary>
    private double exp_;
    /// <summary>
    /// ExpFieldNumber 3
    /// </summary>
    public const int ExpFieldNumber = 3;
    [DebuggerNonUserCode]
    public double Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    private GetRewardList getRewards_;
    /// <summary>
    /// GetRewardsFieldNumber 4
    /// </summary>
    public const int GetRewardsFieldNumber = 4;
    [DebuggerNonUserCode]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ResGetHangUpDropRewards> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (TimeInterval != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TimeInterval);
      }
      // The comparison treats -0.0 as zero, so it is not written; NaN compares unequal and is
      // written.
      if (Exp != 0D) {
        // Tag 25 is (3 << 3) | 1, which is field 3 with the fixed 64-bit wire type that
        // WriteDouble uses.
        output.WriteRawTag(25);
        output.WriteDouble(Exp);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TimeInterval != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeInterval);
      }
      if (Exp != 0D) {
        // One tag byte plus eight bytes for any non-zero double, whatever its magnitude.
        size += 1 + 8;
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      return size;
    }

    [DebuggerNonUserCode]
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
            // The last tag 16 in the stream decides the value; earlier ones are overwritten.
            TimeInterval = input.ReadInt32();
            break;
          }
          case 25: {
            Exp = input.ReadDouble();
            break;
          }
          case 34: {
            // A second tag 34 in the stream merges into the same GetRewardList instead of
            // replacing it.
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ResGetHangUpDropRewards> _parser = new pb::MessageParser<ResGetHangUpDropRewards>(() => new ResGetHangUpDropRewards());
  }

}
