/*
 * Encodes and decodes a protobuf message of a UserId string and a TaskId integer, in fields 1 and
 * 2. Zero and the empty string are treated as unset and never written, and CalculateSize applies
 * the same tests so the size it reports equals what WriteTo emits. MergeFrom consumes tags until
 * ReadTag returns 0 at the end of input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqGetTaskReward : pb::IMessage
{
  private static readonly pb::MessageParser<ReqGetTaskReward> _parser = new pb::MessageParser<ReqGetTaskReward>(() => new ReqGetTaskReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReqGetTaskReward> Parser { get { return _parser; } }

  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string UserId {
    get { return userId_; }
    set {
      // Null is refused here, which keeps UserId non-null for the Length checks in WriteTo and
      // CalculateSize.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (TaskId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TaskId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (TaskId != 0) {
      // A negative TaskId is sign-extended to a 10-byte varint, so TaskId -1 adds 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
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
          UserId = input.ReadString();
          break;
        }
        case 16: {
          // A repeated tag 16 overwrites the earlier value, so the last one read wins.
          TaskId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
