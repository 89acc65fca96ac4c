/*
 * Carries four protobuf fields: a status and a task data object as nested messages, a packed list
 * of hero IDs, and a refresh cost. WriteTo and CalculateSize walk the fields in number order with
 * the same skip rules. MergeFrom reverses the encoding, creating nested objects only when their
 * tags appear and appending list entries.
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
  /// 开始任务返回
  /// </summary>
  public sealed class ResKingTaskStart : pb::IMessage {
    private static readonly pb::MessageParser<ResKingTaskStart> _parser = new pb::MessageParser<ResKingTaskStart>(() => new ResKingTaskStart());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResKingTaskStart> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int KingTaskDataFieldNumber = 2;
    private KingTaskData kingTaskData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public KingTaskData KingTaskData {
      get { return kingTaskData_; }
      set {
        kingTaskData_ = value;
      }
    }

    public const int UserHeroIDListFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_userHeroIDList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// The field is readonly with no setter. The list is filled in place by callers or by
    /// MergeFrom.
    /// </summary>
    private readonly pbc::RepeatedField<int> userHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> UserHeroIDList {
      get { return userHeroIDList_; }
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (kingTaskData_ != null) {
        output.WriteRawTag(18);
        // Field 2 goes out after the status and before the list, keeping field-number order.
        output.WriteMessage(KingTaskData);
      }
      // An empty list adds nothing to the output.
      userHeroIDList_.WriteTo(output, _repeated_userHeroIDList_codec);
      if (RefreshCost != 0) {
        // 32 is field 4 as a varint. A zero cost is dropped.
        output.WriteRawTag(32);
        output.WriteInt32(RefreshCost);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (kingTaskData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KingTaskData);
      }
      size += userHeroIDList_.CalculateSize(_repeated_userHeroIDList_codec);
      if (RefreshCost != 0) {
        // A cost of 1000 needs two varint bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (kingTaskData_ == null) {
              kingTaskData_ = new KingTaskData();
            }
            input.ReadMessage(kingTaskData_);
            break;
          }
          // Case 26 reads a packed block of IDs, and case 24 reads a single unpacked ID. Both
          // append, so IDs from repeated blocks accumulate in arrival order.
          case 26:
          case 24: {
            userHeroIDList_.AddEntriesFrom(input, _repeated_userHeroIDList_codec);
            break;
          }
          case 32: {
            RefreshCost = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
