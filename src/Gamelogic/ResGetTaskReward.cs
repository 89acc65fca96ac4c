/*
 * Serializes and parses a five-field protobuf message: ReqStatus, TaskId, GetReward, Point and
 * TaskReceiveSign, the first four laid out as in ResGetTaskPointReward with TaskReceiveSign added
 * as field 5. Sub-messages count as present when non-null and integers when non-zero; WriteTo and
 * CalculateSize use these same tests in the same order, so the size stays equal to the written
 * bytes. MergeFrom reads until ReadTag returns 0, allocating sub-messages lazily and letting the
 * last integer value win.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGetTaskReward : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetTaskReward> _parser = new pb::MessageParser<ResGetTaskReward>(() => new ResGetTaskReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ResGetTaskReward> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Accepts null, which removes field 1 from the next WriteTo.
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

  public const int PointFieldNumber = 4;
  private int point_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Point {
    get { return point_; }
    set {
      point_ = value;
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
      output.WriteMessage(ReqStatus);
    }
    if (TaskId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TaskId);
    }
    if (getReward_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(GetReward);
    }
    if (Point != 0) {
      output.WriteRawTag(32);
      // Point is a varint in field 4 under tag 32, unlike ResGetAchieveReward where field 4 holds
      // the TaskData sub-message under tag 34.
      output.WriteInt32(Point);
    }
    if (taskReceiveSign_ != null) {
      output.WriteRawTag(42);
      // Tag 42 is field 5 with wire type 2: (5 << 3) | 2.
      output.WriteMessage(TaskReceiveSign);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (TaskId != 0) {
      // TaskId 200 needs a 2-byte varint, adding 1 + 2 = 3; a negative TaskId adds 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (getReward_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
    }
    if (Point != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
    }
    if (taskReceiveSign_ != null) {
      // ComputeMessageSize covers the length prefix and the body, so an empty TaskReceiveSign adds
      // 2.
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
          input.SkipLastField();
          break;
        case 10: {
          // Created on first sight so a later tag 10 merges into it rather than replacing it.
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
        case 32: {
          // The last tag 32 in the stream wins.
          Point = input.ReadInt32();
          break;
        }
        case 42: {
          if (taskReceiveSign_ == null) {
            taskReceiveSign_ = new global::Gamelogic.UnReceiveSign();
          }
          // Repeated occurrences of tag 42 merge into one UnReceiveSign.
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
