/*
 * Serializes and parses a five-field protobuf message: ReqStatus, TaskId, GetReward, TaskData and
 * TaskReceiveSign. Four are sub-messages whose null value means absent, and TaskId is an integer
 * left out when zero. WriteTo and CalculateSize walk the fields in number order with the same
 * presence tests, so the size reported equals the bytes written. MergeFrom reads tags until the
 * stream ends, creating each sub-message the first time its tag appears and merging later
 * occurrences into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGetAchieveReward : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetAchieveReward> _parser = new pb::MessageParser<ResGetAchieveReward>(() => new ResGetAchieveReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ResGetAchieveReward> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // No null check: assigning null removes field 1 from the next WriteTo.
      reqStatus_ = value;
    }
  }

  public const int TaskIdFieldNumber = 2;
  private int taskId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TaskId {
    get { return taskId_; }
    set {
      taskId_ = value;
    }
  }

  public const int GetRewardFieldNumber = 3;
  private global::Gamelogic.GetReward getReward_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.GetReward GetReward {
    get { return getReward_; }
    set {
      getReward_ = value;
    }
  }

  public const int TaskDataFieldNumber = 4;
  private global::Gamelogic.TaskData taskData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.TaskData TaskData {
    get { return taskData_; }
    set {
      taskData_ = value;
    }
  }

  public const int TaskReceiveSignFieldNumber = 5;
  private global::Gamelogic.UnReceiveSign taskReceiveSign_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.UnReceiveSign TaskReceiveSign {
    get { return taskReceiveSign_; }
    set {
      taskReceiveSign_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      // WriteMessage prefixes the sub-message with its length, which is why field 1 uses wire type
      // 2 and tag 10.
      output.WriteMessage(ReqStatus);
    }
    if (TaskId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TaskId);
    }
    if (getReward_ != null) {
      // Tag 26 is field 3 with wire type 2: (3 << 3) | 2.
      output.WriteRawTag(26);
      output.WriteMessage(GetReward);
    }
    if (taskData_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(TaskData);
    }
    if (taskReceiveSign_ != null) {
      // Tag 42 is (5 << 3) | 2; every tag in this message is under 128, so each fits in the single
      // byte counted by the 1 + in CalculateSize.
      output.WriteRawTag(42);
      output.WriteMessage(TaskReceiveSign);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      // Presence is tested by null, not content, so an empty ReqStatus still costs 1 tag byte plus
      // 1 length byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (TaskId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (getReward_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
    }
    if (taskData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TaskData);
    }
    if (taskReceiveSign_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TaskReceiveSign);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A known field number sent with a different wire type yields a different tag, lands
          // here and is skipped.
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
          TaskId = input.ReadInt32();
          break;
        }
        case 26: {
          if (getReward_ == null) {
            getReward_ = new global::Gamelogic.GetReward();
          }
          input.ReadMessage(getReward_);
          break;
        }
        case 34: {
          // Created only on first use so a second tag 34 merges into the same TaskData rather than
          // dropping fields read earlier.
          if (taskData_ == null) {
            taskData_ = new global::Gamelogic.TaskData();
          }
          input.ReadMessage(taskData_);
          break;
        }
        case 42: {
          if (taskReceiveSign_ == null) {
            taskReceiveSign_ = new global::Gamelogic.UnReceiveSign();
          }
          input.ReadMessage(taskReceiveSign_);
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
