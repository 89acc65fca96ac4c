/*
 * Serializes and parses a two-field protobuf message with the same layout as ReqGetAchieveReward
 * and ReqGetTaskReward: UserId as a length-delimited string and TaskId as a varint integer.
 * WriteTo drops default values, CalculateSize mirrors its tests field by field, and MergeFrom
 * fills fields tag by tag until the input is exhausted.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqGetTaskPointReward : pb::IMessage
{
  private static readonly pb::MessageParser<ReqGetTaskPointReward> _parser = new pb::MessageParser<ReqGetTaskPointReward>(() => new ReqGetTaskPointReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReqGetTaskPointReward> Parser { get { return _parser; } }

  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string UserId {
    get { return userId_; }
    set {
      // Rejecting null lets WriteTo and CalculateSize read UserId.Length without a null test.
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
      // Tag 16 is field 2 with wire type 0: (2 << 3) | 0.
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
      // For TaskId 5 the varint is one byte, so this adds 1 + 1 = 2.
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
          // Skipping rather than throwing lets input with extra fields decode, dropping those
          // fields.
          input.SkipLastField();
          break;
        case 10: {
          UserId = input.ReadString();
          break;
        }
        case 16: {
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
