/*
 * Serializes and parses a four-field protobuf message: a ReqStatus sub-message, a TaskId integer,
 * a GetReward sub-message and a Point integer. Integers are written only when non-zero and
 * sub-messages only when non-null, and CalculateSize repeats those tests in the same order so its
 * total matches WriteTo. MergeFrom loops over tags until the input ends; sub-messages are
 * allocated lazily and merged into on repeat, while integers are overwritten.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGetTaskPointReward : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetTaskPointReward> _parser = new pb::MessageParser<ResGetTaskPointReward>(() => new ResGetTaskPointReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ResGetTaskPointReward> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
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
      // Accepts null, which drops field 3 from the output.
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
      // Tag 32 is field 4 with wire type 0: (4 << 3) | 0.
      output.WriteRawTag(32);
      output.WriteInt32(Point);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      // An empty but non-null ReqStatus still adds 2: one tag byte and a zero length byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (TaskId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (getReward_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
    }
    if (Point != 0) {
      // Point 150 needs a 2-byte varint, so it adds 1 + 2 = 3; Point 100 fits one byte and adds 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped, and their contents are not kept for later
          // serialization.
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
          // Allocated on first sight so later tag 26 occurrences merge into this instance.
          if (getReward_ == null) {
            getReward_ = new global::Gamelogic.GetReward();
          }
          input.ReadMessage(getReward_);
          break;
        }
        case 32: {
          // A repeated tag 32 overwrites, so the last Point in the stream wins.
          Point = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
