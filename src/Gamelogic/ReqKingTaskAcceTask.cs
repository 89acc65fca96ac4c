/*
 * Holds a user ID and a task ID and moves them to and from the protobuf wire format. WriteTo emits
 * only fields that differ from their defaults, and CalculateSize must count exactly what WriteTo
 * emits. MergeFrom reads tags until the stream ends, overwriting either field and skipping unknown
 * ones.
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
  /// 用户接任务
  /// </summary>
  public sealed class ReqKingTaskAcceTask : pb::IMessage {
    private static readonly pb::MessageParser<ReqKingTaskAcceTask> _parser = new pb::MessageParser<ReqKingTaskAcceTask>(() => new ReqKingTaskAcceTask());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqKingTaskAcceTask> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws on null, so userId_ always holds a string and the Length checks
        // below need no null test.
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
        // Tag 10 is field 1 shifted left by three plus wire type 2 (length-delimited). An empty
        // UserId is left out and reads back as empty.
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
        // This is one tag byte plus the varint. A TaskId of 300 takes two varint bytes, giving 3.
        // A negative ID takes ten, giving 11.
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

}

#endregion Designer generated code
