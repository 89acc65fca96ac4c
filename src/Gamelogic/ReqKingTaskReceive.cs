/*
 * Pairs a user ID string with a task ID and serializes them by hand in protobuf form.
 * CalculateSize mirrors the skip rules of WriteTo, so a caller can size a buffer or a length
 * prefix first. MergeFrom merges decoded values onto the current instance rather than clearing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  /// 领取任务奖励
  /// </summary>
  public sealed class ReqKingTaskReceive : pb::IMessage {
    private static readonly pb::MessageParser<ReqKingTaskReceive> _parser = new pb::MessageParser<ReqKingTaskReceive>(() => new ReqKingTaskReceive());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqKingTaskReceive> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // Assigning null throws, which keeps the string non-null for the Length tests in WriteTo
        // and CalculateSize.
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
        // Tag 16 marks field 2 as a varint. A TaskId of 0 is not written, so a receiver cannot
        // tell zero from absent.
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
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A field seen twice keeps its
      // last value, and the default branch skips unrecognised tags.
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

}

#endregion Designer generated code
