/*
 * Holds one task record (integer fields, a name string, a nested CommonRewardData and two lists)
 * and converts it to and from the protobuf binary wire format. WriteTo emits each field as a tag
 * followed by its value, skipping any field at its default (zero, empty string, null message,
 * empty list). CalculateSize walks the same tests in the same order, so its count equals the bytes
 * WriteTo produces. MergeFrom reads tags until the input ends and routes each to its field, and
 * Parser builds an empty instance before merging input into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class KingTaskData : pb::IMessage {
    /// <summary>
    /// Shared parser: each parse creates a fresh KingTaskData through the factory lambda and then
    /// merges the input into it, so no state carries over between parses.
    /// </summary>
    private static readonly pb::MessageParser<KingTaskData> _parser = new pb::MessageParser<KingTaskData>(() => new KingTaskData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KingTaskData> Parser { get { return _parser; } }

    /// <summary>Field number for the "TaskId" field.</summary>
    public const int TaskIdFieldNumber = 1;
    private int taskId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
      }
    }

    /// <summary>Field number for the "TaskName" field.</summary>
    public const int TaskNameFieldNumber = 2;
    private string taskName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TaskName {
      get { return taskName_; }
      set {
        // CheckNotNull throws on null, so taskName_ is never null and WriteTo and CalculateSize
        // can read TaskName.Length directly; an empty string counts as unset and is not written.
        taskName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Star" field.</summary>
    public const int StarFieldNumber = 3;
    private int star_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    /// <summary>Field number for the "RewardData" field.</summary>
    public const int RewardDataFieldNumber = 4;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates it the first
    /// time field 4 is read.
    /// </summary>
    private CommonRewardData rewardData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonRewardData RewardData {
      get { return rewardData_; }
      set {
        rewardData_ = value;
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 5;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "RemainSec" field.</summary>
    public const int RemainSecFieldNumber = 6;
    private int remainSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RemainSec {
      get { return remainSec_; }
      set {
        remainSec_ = value;
      }
    }

    /// <summary>Field number for the "NeedHeroNum" field.</summary>
    public const int NeedHeroNumFieldNumber = 7;
    private int needHeroNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NeedHeroNum {
      get { return needHeroNum_; }
      set {
        needHeroNum_ = value;
      }
    }

    /// <summary>Field number for the "NeedTime" field.</summary>
    public const int NeedTimeFieldNumber = 8;
    private int needTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NeedTime {
      get { return needTime_; }
      set {
        needTime_ = value;
      }
    }

    /// <summary>Field number for the "QuickFinishCost" field.</summary>
    public const int QuickFinishCostFieldNumber = 9;
    private int quickFinishCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int QuickFinishCost {
      get { return quickFinishCost_; }
      set {
        quickFinishCost_ = value;
      }
    }

    /// <summary>Field number for the "HeroIdList" field.</summary>
    public const int HeroIdListFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), so the list is written packed: one
    /// tag, one length, then every id as a varint. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_heroIdList_codec
        = pb::FieldCodec.ForInt32(82);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list in place and it is
    /// never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> heroIdList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> HeroIdList {
      get { return heroIdList_; }
    }

    /// <summary>Field number for the "KingTaskDemandList" field.</summary>
    public const int KingTaskDemandListFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2; each demand is written as its own tag plus a
    /// length-prefixed message, not packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.KingTaskDemand> _repeated_kingTaskDemandList_codec
        = pb::FieldCodec.ForMessage(90, global::Gamelogic.KingTaskDemand.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.KingTaskDemand> kingTaskDemandList_ = new pbc::RepeatedField<global::Gamelogic.KingTaskDemand>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.KingTaskDemand> KingTaskDemandList {
      get { return kingTaskDemandList_; }
    }

    /// <summary>
    /// Fields are written in field-number order, and each raw tag is the field number shifted left
    /// 3 ORed with the wire type, e.g. TaskId: 1 &lt;&lt; 3 | 0 = 8, TaskName: 2 &lt;&lt; 3 | 2 =
    /// 18.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (TaskName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TaskName);
      }
      if (Star != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Star);
      }
      // Tests the backing field so an unset reward writes nothing; WriteMessage prefixes the
      // nested bytes with their length.
      if (rewardData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RewardData);
      }
      if (Status != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Status);
      }
      if (RemainSec != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RemainSec);
      }
      if (NeedHeroNum != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(NeedHeroNum);
      }
      if (NeedTime != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(NeedTime);
      }
      if (QuickFinishCost != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(QuickFinishCost);
      }
      heroIdList_.WriteTo(output, _repeated_heroIdList_codec);
      kingTaskDemandList_.WriteTo(output, _repeated_kingTaskDemandList_codec);
    }

    /// <summary>
    /// Must use the same conditions as WriteTo, or a buffer sized from this count will not match
    /// the bytes written. The leading 1 is the tag, since every tag here is below 128 and fits in
    /// one varint byte. Example: TaskId = 5 costs 1 + 1 = 2 bytes; a negative int32 is
    /// sign-extended to ten varint bytes, so TaskId = -1 costs 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskName);
      }
      if (Star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Star);
      }
      if (rewardData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (RemainSec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainSec);
      }
      if (NeedHeroNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedHeroNum);
      }
      if (NeedTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedTime);
      }
      if (QuickFinishCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(QuickFinishCost);
      }
      size += heroIdList_.CalculateSize(_repeated_heroIdList_codec);
      size += kingTaskDemandList_.CalculateSize(_repeated_kingTaskDemandList_codec);
      return size;
    }

    /// <summary>
    /// Merges into the current values instead of replacing them: scalars take the last value read,
    /// the nested reward is merged field by field, and both lists are appended to. ReadTag returns
    /// 0 at the end of input, which ends the loop.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and their data dropped, so fields this type does not declare
          // are lost on a parse-and-write round trip.
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            break;
          }
          case 18: {
            TaskName = input.ReadString();
            break;
          }
          case 24: {
            Star = input.ReadInt32();
            break;
          }
          case 34: {
            // Reuses an existing reward object so repeated occurrences of field 4 merge into one
            // message.
            if (rewardData_ == null) {
              rewardData_ = new CommonRewardData();
            }
            input.ReadMessage(rewardData_);
            break;
          }
          case 40: {
            Status = input.ReadInt32();
            break;
          }
          case 48: {
            RemainSec = input.ReadInt32();
            break;
          }
          case 56: {
            NeedHeroNum = input.ReadInt32();
            break;
          }
          case 64: {
            NeedTime = input.ReadInt32();
            break;
          }
          case 72: {
            QuickFinishCost = input.ReadInt32();
            break;
          }
          // 80 is field 10 as an unpacked varint (10 << 3 | 0) and 82 is the packed form;
          // AddEntriesFrom accepts both, so senders using either encoding are read.
          case 82:
          case 80: {
            heroIdList_.AddEntriesFrom(input, _repeated_heroIdList_codec);
            break;
          }
          case 90: {
            kingTaskDemandList_.AddEntriesFrom(input, _repeated_kingTaskDemandList_codec);
            break;
          }
        }
      }
    }

  }

}
#endregion
