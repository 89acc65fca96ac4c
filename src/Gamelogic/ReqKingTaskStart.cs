/*
 * Carries a user ID, a task ID and a list of hero IDs in protobuf form. The two scalars follow the
 * same omit-if-default rule in WriteTo and CalculateSize. The hero list hands its encoding and
 * sizing to a shared static codec. MergeFrom appends list entries instead of replacing them, so
 * merging two payloads concatenates their hero lists.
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
  /// 开始任务
  /// </summary>
  public sealed class ReqKingTaskStart : pb::IMessage {
    private static readonly pb::MessageParser<ReqKingTaskStart> _parser = new pb::MessageParser<ReqKingTaskStart>(() => new ReqKingTaskStart());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqKingTaskStart> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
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

    public const int HeroIdListFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_heroIdList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// The field is readonly and has no setter, so callers change the contents through the list
    /// itself rather than by swapping it out.
    /// </summary>
    private readonly pbc::RepeatedField<int> heroIdList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> HeroIdList {
      get { return heroIdList_; }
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
      heroIdList_.WriteTo(output, _repeated_heroIdList_codec);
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
      // For IDs 1, 2 and 300, the packed size is 1 tag byte, 1 length byte and 1+1+2 data bytes,
      // giving 6.
      size += heroIdList_.CalculateSize(_repeated_heroIdList_codec);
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
          // Both the packed form (26) and the unpacked form (24, one varint per tag) are accepted,
          // as protobuf readers allow either for repeated scalars.
          case 26:
          case 24: {
            heroIdList_.AddEntriesFrom(input, _repeated_heroIdList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
