/*
 * Represents the reply to a stage box exchange with three nested messages: a status, a reward list
 * and a goods record. Each is null until set or read, and WriteTo and CalculateSize skip the null
 * ones. MergeFrom builds each message on demand and merges repeated occurrences into it. Because
 * all fields are messages, every tag uses the length-delimited wire type.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///闯关奖励兑换
  /// </summary>
  public sealed class ResStageSpBoxConvert : pb::IMessage {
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

    private GetRewardList getRewards_;
    /// <summary>
    /// GetRewardsFieldNumber 2
    /// </summary>
    public const int GetRewardsFieldNumber = 2;
    [DebuggerNonUserCode]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    private GoodData goodData_;
    /// <summary>
    /// GoodDataFieldNumber 3
    /// </summary>
    public const int GoodDataFieldNumber = 3;
    [DebuggerNonUserCode]
    public GoodData GoodData {
      get { return goodData_; }
      set {
        goodData_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ResStageSpBoxConvert> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getRewards_ != null) {
        // Tag 18 is (2 << 3) | 2. WriteMessage puts the body length, as GetRewards' CalculateSize
        // reports it, before the body.
        output.WriteRawTag(18);
        output.WriteMessage(GetRewards);
      }
      if (goodData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GoodData);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getRewards_ != null) {
        // Tag byte plus length prefix plus body. A 10-byte reward list adds 1 + 1 + 10 = 12, and
        // an empty but non-null one still adds 2.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (goodData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoodData);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including fields this class does not declare, are skipped so the rest
            // of the message still parses.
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
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 26: {
            // Because the object is created on demand, a GoodData with all default values, sent as
            // an empty body, still comes back non-null.
            if (goodData_ == null) {
              goodData_ = new GoodData();
            }
            input.ReadMessage(goodData_);
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ResStageSpBoxConvert> _parser = new pb::MessageParser<ResStageSpBoxConvert>(() => new ResStageSpBoxConvert());
  }

}
