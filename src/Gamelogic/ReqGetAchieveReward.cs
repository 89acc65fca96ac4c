/*
 * Encodes and decodes a protobuf message carrying a UserId string in field 1 and a TaskId integer
 * in field 2. A field is written only when it differs from its default, the empty string or zero,
 * and CalculateSize tests the same conditions so its total matches the written bytes. MergeFrom
 * loops over tags until input ends and assigns through the properties, so decoded strings pass the
 * same null check as values set by callers.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqGetAchieveReward : pb::IMessage
{
  private static readonly pb::MessageParser<ReqGetAchieveReward> _parser = new pb::MessageParser<ReqGetAchieveReward>(() => new ReqGetAchieveReward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReqGetAchieveReward> Parser { get { return _parser; } }

  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string UserId {
    get { return userId_; }
    set {
      // Null throws ArgumentNullException; the empty string is the unset state that WriteTo leaves
      // out.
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
      // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2.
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
      // The string size includes its length prefix: "abc" gives 1 + 3, so with the tag byte the
      // field adds 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (TaskId != 0) {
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
