/*
 * Holds a status and task data as nested messages and a refresh cost as a varint, encoded as a
 * three-field protobuf message. WriteTo skips null messages and a zero cost. CalculateSize applies
 * the same tests, so its result equals the bytes written. MergeFrom rebuilds the fields from their
 * tags and skips any it does not recognise.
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
  /// 国王任务协议
  /// </summary>
  public sealed class ResSetKingTaskLock : pb::IMessage {
    private static readonly pb::MessageParser<ResSetKingTaskLock> _parser = new pb::MessageParser<ResSetKingTaskLock>(() => new ResSetKingTaskLock());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResSetKingTaskLock> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// This stays null until it is set or read. While null, field 1 is kept out of the output.
    /// </summary>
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

    public const int RefreshCostFieldNumber = 3;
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
        // Tag 18 is field 2 with wire type 2, and WriteMessage adds the length prefix to the task
        // data.
        output.WriteRawTag(18);
        output.WriteMessage(KingTaskData);
      }
      if (RefreshCost != 0) {
        // Here the cost is field 3, so its tag is 24 (3 shifted left by three, wire type 0), not
        // the 32 used where the cost is field 4.
        output.WriteRawTag(24);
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
        // An empty task data object still costs 2 bytes: the tag and a zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KingTaskData);
      }
      if (RefreshCost != 0) {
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
            // An existing object is kept, so ReadMessage merges into it instead of discarding
            // earlier data.
            if (kingTaskData_ == null) {
              kingTaskData_ = new KingTaskData();
            }
            input.ReadMessage(kingTaskData_);
            break;
          }
          case 24: {
            RefreshCost = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
