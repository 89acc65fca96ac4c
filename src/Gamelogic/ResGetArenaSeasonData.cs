/*
 * Holds a season response made of a status message, a list of top records, several integer
 * counters and one item message, and converts it to and from the protobuf wire format. WriteTo
 * goes through the seven fields in number order, writing a scalar only when it is non-zero and a
 * message only when it is non-null. CalculateSize repeats those same tests, so its total equals
 * the bytes WriteTo produces. MergeFrom overwrites scalars with the last value read, merges nested
 * messages into any already present and appends list entries. The static Parser starts every parse
 * from a new empty instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResGetArenaSeasonData
  /// </summary>
  public sealed class ResGetArenaSeasonData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaSeasonData> _parser = new pb::MessageParser<ResGetArenaSeasonData>(() => new ResGetArenaSeasonData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaSeasonData> Parser { get { return _parser; } }

    public ResGetArenaSeasonData() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null status is not written.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TopRecordListFieldNumber = 2;
    /// <summary>
    /// Readonly and created with the message, so it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<TopRecordData> topRecordList_ = new pbc::RepeatedField<TopRecordData>();
    /// <summary>
    /// Tag 18 is field 2, wire type 2, put before each record along with its length.
    /// </summary>
    private static readonly pb::FieldCodec<TopRecordData> _repeated_topRecordList_codec
        = pb::FieldCodec.ForMessage(18u, global::Gamelogic.TopRecordData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<TopRecordData> TopRecordList {
      get { return topRecordList_; }
    }

    public const int LeftTimeFieldNumber = 3;
    /// <summary>
    /// A 64-bit value sent as a varint under tag 24 (field 3, wire type 0).
    /// </summary>
    private long leftTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    public const int MyScoreFieldNumber = 4;
    private int myScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }

    public const int MyRankFieldNumber = 5;
    private int myRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    public const int TicketCostFieldNumber = 6;
    private int ticketCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TicketCost {
      get { return ticketCost_; }
      set {
        ticketCost_ = value;
      }
    }

    public const int TicketDataFieldNumber = 7;
    private global::Gamelogic.GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      topRecordList_.WriteTo(output, _repeated_topRecordList_codec);
      // Zero is the default and is not sent; a reader that finds no field 3 keeps 0.
      if (LeftTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LeftTime);
      }
      if (MyScore != 0) {
        // Tags 32, 40 and 48 are fields 4, 5 and 6 as varints, each written only when non-zero.
        output.WriteRawTag(32);
        output.WriteInt32(MyScore);
      }
      if (MyRank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MyRank);
      }
      if (TicketCost != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TicketCost);
      }
      if (ticketData_ != null) {
        // 58 is field 7, wire type 2; a null TicketData is left out.
        output.WriteRawTag(58);
        output.WriteMessage(TicketData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += topRecordList_.CalculateSize(_repeated_topRecordList_codec);
      if (LeftTime != 0L) {
        // Varint length depends on the value: 3600 fits in two bytes, giving 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (MyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScore);
      }
      if (MyRank != 0) {
        // A negative int32 is sign-extended to ten bytes, so MyRank of -1 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
      }
      if (TicketCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TicketCost);
      }
      if (ticketData_ != null) {
        // Tag byte, length prefix and nested body, as for the status above.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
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
            // A status already present is merged into, not replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag 18 appends one record; the list is never cleared here.
            topRecordList_.AddEntriesFrom(input, _repeated_topRecordList_codec);
            break;
          }
          case 24: {
            // If a scalar tag appears twice, the second value wins.
            LeftTime = input.ReadInt64();
            break;
          }
          case 32: {
            MyScore = input.ReadInt32();
            break;
          }
          case 40: {
            MyRank = input.ReadInt32();
            break;
          }
          case 48: {
            TicketCost = input.ReadInt32();
            break;
          }
          case 58: {
            // TicketData is created the first time it is seen, and further occurrences merge into
            // it.
            if (ticketData_ == null) {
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
