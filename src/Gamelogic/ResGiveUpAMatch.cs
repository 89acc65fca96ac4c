/*
 * Pairs a ReqStatus message with a GoodData message and converts both to and from the Protocol
 * Buffers wire format. Each is stored by reference, is null when absent and is written only when
 * set. MergeFrom builds an instance the first time it sees that field's tag and merges later
 * occurrences into it, skipping any other tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 退出匹配
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResGiveUpAMatch : pb::IMessage {
    private static readonly pb::MessageParser<ResGiveUpAMatch> _parser = new pb::MessageParser<ResGiveUpAMatch>(() => new ResGiveUpAMatch());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "TicketData" field.</summary>
    public const int TicketDataFieldNumber = 2;
    /// <summary>
    /// Null until set or read. On the wire it travels under tag 18 (field 2, wire type 2) as a
    /// length-prefixed message.
    /// </summary>
    private global::Gamelogic.GoodData ticketData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGiveUpAMatch() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGiveUpAMatch> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Assigning null removes the field from the output. The stored object is the one passed in, so
    /// edits made to it after assignment are written too.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ticketData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TicketData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ticketData_ != null) {
        // Must skip exactly the same null fields as WriteTo, since a length prefix taken from this
        // total has to match the bytes WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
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
          case 18: {
            if (ticketData_ == null) {
              // An instance is created here only when absent. A TicketData object already set by
              // the caller is merged into and changed rather than replaced.
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
