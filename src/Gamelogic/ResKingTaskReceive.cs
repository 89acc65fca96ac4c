/*
 * Encodes and decodes a result with six fields: a status, a task ID, a reward object, a refresh
 * cost, a list of hero IDs and a red-dot object. Nested messages are included only when non-null
 * and scalars only when non-zero. The hero list goes through a static packed codec that writes
 * nothing when the list is empty. MergeFrom dispatches on the raw tag, merges nested messages into
 * any existing instance, appends list entries and skips unknown tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 领取任务奖励返回
  /// </summary>
  public sealed class ResKingTaskReceive : pb::IMessage {
    private static readonly pb::MessageParser<ResKingTaskReceive> _parser = new pb::MessageParser<ResKingTaskReceive>(() => new ResKingTaskReceive());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResKingTaskReceive> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// The global:: prefix makes the type resolve to the Gamelogic namespace even if a nearer name
    /// would shadow it.
    /// </summary>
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
        getReward_ = value;
      }
    }

    public const int RefreshCostFieldNumber = 4;
    private int refreshCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int RefreshCost {
      get { return refreshCost_; }
      set {
        refreshCost_ = value;
      }
    }

    public const int UserHeroIDListFieldNumber = 5;
    private static readonly pb::FieldCodec<int> _repeated_userHeroIDList_codec
        = pb::FieldCodec.ForInt32(42);
    /// <summary>
    /// The reference itself cannot change. Callers edit the list in place, and MergeFrom appends to
    /// whatever it already holds.
    /// </summary>
    private readonly pbc::RepeatedField<int> userHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> UserHeroIDList {
      get { return userHeroIDList_; }
    }

    public const int RedDotFieldNumber = 6;
    private global::Gamelogic.RedDot redDot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.RedDot RedDot {
      get { return redDot_; }
      set {
        redDot_ = value;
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
        // Tag 16 carries field 2. A TaskId of 0 is not written.
        output.WriteInt32(TaskId);
      }
      if (getReward_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetReward);
      }
      if (RefreshCost != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RefreshCost);
      }
      // The list is written between field 4 and field 6 so the output stays in field-number order.
      // The codec writes nothing at all for an empty list.
      userHeroIDList_.WriteTo(output, _repeated_userHeroIDList_codec);
      if (redDot_ != null) {
        // 50 is field 6 with wire type 2, a length-prefixed nested message.
        output.WriteRawTag(50);
        output.WriteMessage(RedDot);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      if (RefreshCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
      }
      // For hero IDs 7 and 8 this adds 1 tag byte, 1 length byte and 2 data bytes, 4 in total. An
      // empty list adds 0.
      size += userHeroIDList_.CalculateSize(_repeated_userHeroIDList_codec);
      if (redDot_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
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
            RefreshCost = input.ReadInt32();
            break;
          }
          // 40 is the unpacked form, with one tag per ID. Accepting both 42 and 40 lets writers
          // that use either encoding be read.
          case 42:
          case 40: {
            userHeroIDList_.AddEntriesFrom(input, _repeated_userHeroIDList_codec);
            break;
          }
          case 50: {
            // The object is created only at the first tag 50. Later occurrences merge into the
            // same object.
            if (redDot_ == null) {
              redDot_ = new global::Gamelogic.RedDot();
            }
            input.ReadMessage(redDot_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
