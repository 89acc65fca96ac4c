/*
 * Carries two int32 values of one demand entry and encodes them in protobuf wire format. Each
 * value is written only when it is non-zero and read back through MergeFrom, and KingTaskData
 * encodes its list of these through the same methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class KingTaskDemand : pb::IMessage {
    private static readonly pb::MessageParser<KingTaskDemand> _parser = new pb::MessageParser<KingTaskDemand>(() => new KingTaskDemand());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KingTaskDemand> Parser { get { return _parser; } }

    /// <summary>Field number for the "TaskType" field.</summary>
    public const int TaskTypeFieldNumber = 1;
    private int taskType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskType {
      get { return taskType_; }
      set {
        taskType_ = value;
      }
    }

    /// <summary>Field number for the "TargetValue" field.</summary>
    public const int TargetValueFieldNumber = 2;
    private int targetValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetValue {
      get { return targetValue_; }
      set {
        targetValue_ = value;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varint (wire type 0). A zero value is omitted,
    /// so a demand with both fields at zero encodes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskType);
      }
      if (TargetValue != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetValue);
      }
    }

    /// <summary>
    /// Uses the same tests as WriteTo: one tag byte plus the varint length for each non-zero field,
    /// e.g. TaskType = 3 and TargetValue = 300 give (1 + 1) + (1 + 2) = 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TaskType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskType);
      }
      if (TargetValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetValue);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown fields are skipped and not kept; a repeated known tag overwrites the earlier
          // value, so the last one wins.
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskType = input.ReadInt32();
            break;
          }
          case 16: {
            TargetValue = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
