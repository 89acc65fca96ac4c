/*
 * Bundles a status, a ticket item, task data and a refresh cost into one four-field protobuf
 * message. The three nested messages are written only when set and are created lazily when read.
 * The cost is a varint omitted at zero. WriteTo, CalculateSize and MergeFrom share the same tag
 * values, so changing a tag in one means changing it in all three.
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
  /// 用戶刷新任务返回给客户端
  /// </summary>
  public sealed class ResKingTaskGetNewTask : pb::IMessage {
    private static readonly pb::MessageParser<ResKingTaskGetNewTask> _parser = new pb::MessageParser<ResKingTaskGetNewTask>(() => new ResKingTaskGetNewTask());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResKingTaskGetNewTask> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TicketDataFieldNumber = 2;
    /// <summary>
    /// Item data for field 2. When null, the field is dropped on write, and it stays null after a
    /// read that lacks tag 18.
    /// </summary>
    private GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    public const int KingTaskDataFieldNumber = 3;
    private KingTaskData kingTaskData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public KingTaskData KingTaskData {
      get { return kingTaskData_; }
      set {
        kingTaskData_ = value;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ticketData_ != null) {
        // 18 is field 2 with wire type 2, so the ticket goes out as a length-prefixed nested
        // message after the status.
        output.WriteRawTag(18);
        output.WriteMessage(TicketData);
      }
      if (kingTaskData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(KingTaskData);
      }
      if (RefreshCost != 0) {
        // Tag 32 is field 4 with wire type 0. A cost of 0 is not sent, so a reader sees 0 both for
        // a free refresh and for a missing value.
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
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      if (kingTaskData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KingTaskData);
      }
      if (RefreshCost != 0) {
        // A cost of 50 fits in one varint byte and adds 2. A cost of 200 needs two varint bytes
        // and adds 3, since each byte carries seven bits.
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
            // Skipping rather than failing lets this reader accept payloads that carry fields it
            // does not know.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Each nested field creates its object lazily, so fields missing from the input remain
          // null.
          case 18: {
            if (ticketData_ == null) {
              ticketData_ = new GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
          case 26: {
            if (kingTaskData_ == null) {
              kingTaskData_ = new KingTaskData();
            }
            input.ReadMessage(kingTaskData_);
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
