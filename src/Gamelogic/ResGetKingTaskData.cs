/*
 * Response message that pairs a ReqStatus with a list of KingTaskData records and two int32
 * values, encoded in protobuf wire format. WriteTo, CalculateSize and MergeFrom handle the same
 * four fields in field-number order. The list hands each record's encoding to KingTaskData's own
 * methods, so the whole tree of nested records is written and sized in one pass.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResGetKingTaskData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetKingTaskData> _parser = new pb::MessageParser<ResGetKingTaskData>(() => new ResGetKingTaskData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetKingTaskData> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent and writes nothing; MergeFrom creates it when field 1 arrives.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "KingTaskDataList" field.</summary>
    public const int KingTaskDataListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2; each record becomes a tag, its length from
    /// KingTaskData.CalculateSize, and its bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.KingTaskData> _repeated_kingTaskDataList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.KingTaskData.Parser);
    /// <summary>
    /// Never null and exposed only by a getter; parsing appends to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.KingTaskData> kingTaskDataList_ = new pbc::RepeatedField<global::Gamelogic.KingTaskData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.KingTaskData> KingTaskDataList {
      get { return kingTaskDataList_; }
    }

    /// <summary>Field number for the "RefreshCost" field.</summary>
    public const int RefreshCostFieldNumber = 3;
    private int refreshCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RefreshCost {
      get { return refreshCost_; }
      set {
        refreshCost_ = value;
      }
    }

    /// <summary>Field number for the "DailyFreeAddTo" field.</summary>
    public const int DailyFreeAddToFieldNumber = 4;
    private int dailyFreeAddTo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyFreeAddTo {
      get { return dailyFreeAddTo_; }
      set {
        dailyFreeAddTo_ = value;
      }
    }

    /// <summary>
    /// The list is written between fields 1 and 3 to keep field-number order. An empty list emits
    /// no bytes, and a zero RefreshCost or DailyFreeAddTo is omitted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      kingTaskDataList_.WriteTo(output, _repeated_kingTaskDataList_codec);
      if (RefreshCost != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RefreshCost);
      }
      if (DailyFreeAddTo != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DailyFreeAddTo);
      }
    }

    /// <summary>
    /// Must match WriteTo field for field. For each record, the list's size counts one tag byte,
    /// the varint length and the record's own size, e.g. a 10-byte record costs 1 + 1 + 10 = 12.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += kingTaskDataList_.CalculateSize(_repeated_kingTaskDataList_codec);
      if (RefreshCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
      }
      if (DailyFreeAddTo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyFreeAddTo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Merges into an existing status object if one is already set, so a second occurrence
            // of field 1 combines with the first.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            kingTaskDataList_.AddEntriesFrom(input, _repeated_kingTaskDataList_codec);
            break;
          }
          case 24: {
            RefreshCost = input.ReadInt32();
            break;
          }
          case 32: {
            DailyFreeAddTo = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
