/*
 * Represents the reply to passing a stage in protobuf wire form: a status, a new stage id,
 * experience data, rewards and a stage start time. Three of the five fields are nested messages
 * held as null until set or parsed. MergeFrom creates each of these on the first matching tag.
 * WriteTo and CalculateSize test the same conditions field by field, so a change to one test must
 * be made in the other.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///通关响应
  /// </summary>
  public sealed class ResPassStage : pb::IMessage {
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

    private int newStageId_;
    /// <summary>
    /// NewStageIdFieldNumber 2
    /// </summary>
    public const int NewStageIdFieldNumber = 2;
    [DebuggerNonUserCode]
    public int NewStageId {
      get { return newStageId_; }
      set {
        newStageId_ = value;
      }
    }

    private UserExpData expData_;
    /// <summary>
    /// ExpDataFieldNumber 3
    /// </summary>
    public const int ExpDataFieldNumber = 3;
    [DebuggerNonUserCode]
    public UserExpData ExpData {
      get { return expData_; }
      set {
        expData_ = value;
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

    /// <summary>
    /// Field number 7 gives tag (7 &lt;&lt; 3) | 0 = 56; the field is still written last, after
    /// field 4.
    /// </summary>
    private long stageStartTime_;
    /// <summary>
    /// StageStartTimeFieldNumber 7
    /// </summary>
    public const int StageStartTimeFieldNumber = 7;
    [DebuggerNonUserCode]
    public long StageStartTime {
      get { return stageStartTime_; }
      set {
        stageStartTime_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ResPassStage> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (NewStageId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NewStageId);
      }
      // Experience data goes out only if set. A reply without it parses with ExpData null, so
      // callers must test for null.
      if (expData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ExpData);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
      // Zero is treated as unset, so a start time of 0 cannot be told apart from no start time.
      if (StageStartTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(StageStartTime);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (NewStageId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewStageId);
      }
      if (expData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpData);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (StageStartTime != 0L) {
        // Varint size grows with the value: 100 takes one byte and 200 takes two, so these add 2
        // and 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StageStartTime);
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
            NewStageId = input.ReadInt32();
            break;
          }
          case 26: {
            // Created only when tag 26 arrives; any later tag 26 merges into the same instance.
            if (expData_ == null) {
              expData_ = new UserExpData();
            }
            input.ReadMessage(expData_);
            break;
          }
          case 34: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 56: {
            // When tag 56 appears more than once, the last value read is kept.
            StageStartTime = input.ReadInt64();
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ResPassStage> _parser = new pb::MessageParser<ResPassStage>(() => new ResPassStage());
  }

}
