/*
 * Defines two protobuf response messages, ResReceiveFriendTicket and ResAllFriendTicket. Each
 * pairs a ReqStatus with GoodData ticket data and an Overflow flag; the second also carries a
 * repeated FriendData list and a CurGetTicket count. In both classes, WriteTo emits present fields
 * in field-number order, CalculateSize sums the same fields under the same conditions, and
 * MergeFrom dispatches on each wire tag until the end of input. Nested message fields stay null
 * until they are set or read, and null means absent on the wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  /// <summary>
  /// Response for one friend, carrying the status, the friend id, the ticket data and the Overflow
  /// flag.
  /// </summary>
  public sealed class ResReceiveFriendTicket : pb::IMessage {
    private static readonly pb::MessageParser<ResReceiveFriendTicket> _parser = new pb::MessageParser<ResReceiveFriendTicket>(() => new ResReceiveFriendTicket());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResReceiveFriendTicket> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Tag 16 comes from field 2 with varint wire type 0 (2 &lt;&lt; 3 | 0). Zero is treated as
    /// unset and not written.
    /// </summary>
    public const int FriendIDFieldNumber = 2;
    private long friendID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FriendID {
      get { return friendID_; }
      set {
        friendID_ = value;
      }
    }

    public const int TicketDataFieldNumber = 3;
    /// <summary>
    /// Stays null until it is assigned or read from tag 26 (3 &lt;&lt; 3 | 2). A null value is what
    /// keeps it off the wire.
    /// </summary>
    private global::Gamelogic.GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    public const int OverflowFieldNumber = 4;
    private bool overflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Overflow {
      get { return overflow_; }
      set {
        overflow_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (FriendID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(FriendID);
      }
      if (ticketData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TicketData);
      }
      // Only true is written, under tag 32 (field 4, varint). False is the default and is omitted,
      // so a decoder that finds no tag 32 reports false.
      if (Overflow != false) {
        output.WriteRawTag(32);
        output.WriteBool(Overflow);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FriendID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FriendID);
      }
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      if (Overflow != false) {
        // A bool encodes as a single varint byte, so the size is one tag byte plus one value byte,
        // with no Compute helper needed.
        size += 1 + 1;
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            FriendID = input.ReadInt64();
            break;
          }
          case 26: {
            // Created on the first tag 26 and then merged into, so several tag-26 entries combine
            // instead of the last one replacing the others.
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
          case 32: {
            Overflow = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response covering all friend tickets: status, ticket data, the FriendList entries, the
  /// CurGetTicket count and Overflow.
  /// </summary>
  public sealed class ResAllFriendTicket : pb::IMessage {
    private static readonly pb::MessageParser<ResAllFriendTicket> _parser = new pb::MessageParser<ResAllFriendTicket>(() => new ResAllFriendTicket());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResAllFriendTicket> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TicketDataFieldNumber = 2;
    private global::Gamelogic.GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    public const int FriendListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited (3 &lt;&lt; 3 | 2). Each FriendData is written as a
    /// separate tag-26 entry with its own length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.FriendData> _repeated_friendList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.FriendData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.FriendData> friendList_ = new pbc::RepeatedField<global::Gamelogic.FriendData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FriendData> FriendList {
      get { return friendList_; }
    }

    public const int CurGetTicketFieldNumber = 4;
    /// <summary>
    /// Written as an int32 varint under tag 32. A negative count still reads back correctly but
    /// costs 10 bytes, which ComputeInt32Size accounts for.
    /// </summary>
    private int curGetTicket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurGetTicket {
      get { return curGetTicket_; }
      set {
        curGetTicket_ = value;
      }
    }

    public const int OverflowFieldNumber = 5;
    private bool overflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Overflow {
      get { return overflow_; }
      set {
        overflow_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ticketData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TicketData);
      }
      // The repeated list is written between fields 2 and 4 to keep field-number order. An empty
      // list writes no bytes.
      friendList_.WriteTo(output, _repeated_friendList_codec);
      if (CurGetTicket != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurGetTicket);
      }
      if (Overflow != false) {
        output.WriteRawTag(40);
        output.WriteBool(Overflow);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      // Sums the tag, length prefix and body of every friend entry, so the total matches what
      // friendList_.WriteTo emits.
      size += friendList_.CalculateSize(_repeated_friendList_codec);
      if (CurGetTicket != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurGetTicket);
      }
      if (Overflow != false) {
        // Same fixed two bytes as in ResReceiveFriendTicket: tag 40 (5 << 3 | 0) plus one value
        // byte.
        size += 1 + 1;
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
          case 26: {
            // Appends each decoded FriendData, so merging twice accumulates entries instead of
            // replacing the list.
            friendList_.AddEntriesFrom(input, _repeated_friendList_codec);
            break;
          }
          case 32: {
            CurGetTicket = input.ReadInt32();
            break;
          }
          case 40: {
            Overflow = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
