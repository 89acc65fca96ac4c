/*
 * Carries a season snapshot made of a nested ReqStatus, a list of TopRecordData, an int64
 * LeftTime, four int32 values (MyScore, MyRank, TicketCost and Status) and a nested GoodData, all
 * in protobuf wire format. The two nested messages are optional and stay null until they are set
 * or read, the list always exists, and scalars are sent only when nonzero. WriteTo, CalculateSize
 * and MergeFrom handle the eight fields in field-number order, and MergeFrom fills nested messages
 * in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResGetAdvArenaSeasonData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetAdvArenaSeasonData> _parser = new pb::MessageParser<ResGetAdvArenaSeasonData>(() => new ResGetAdvArenaSeasonData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdvArenaSeasonData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent; WriteTo and CalculateSize test this backing field and not the property.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<TopRecordData> TopRecordList {
      get { return topRecordList_; }
    }

    /// <summary>Field number for the "TopRecordList" field.</summary>
    public const int TopRecordListFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Gamelogic.TopRecordData> topRecordList_ = new pbc::RepeatedField<global::Gamelogic.TopRecordData>();
    /// <summary>
    /// Tag 18 is field 2 with wire type 2; each top record is its own length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TopRecordData> _repeated_topRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.TopRecordData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    /// <summary>Field number for the "LeftTime" field.</summary>
    public const int LeftTimeFieldNumber = 3;
    /// <summary>
    /// LeftTime is an int64, written with WriteInt64 and sized with ComputeInt64Size; a negative
    /// value takes ten bytes.
    /// </summary>
    private long leftTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }

    /// <summary>Field number for the "MyScore" field.</summary>
    public const int MyScoreFieldNumber = 4;
    private int myScore_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    /// <summary>Field number for the "MyRank" field.</summary>
    public const int MyRankFieldNumber = 5;
    private int myRank_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TicketCost {
      get { return ticketCost_; }
      set {
        ticketCost_ = value;
      }
    }

    /// <summary>Field number for the "TicketCost" field.</summary>
    public const int TicketCostFieldNumber = 6;
    private int ticketCost_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    /// <summary>Field number for the "TicketData" field.</summary>
    public const int TicketDataFieldNumber = 7;
    /// <summary>
    /// Null means no ticket data; the setter stores the given instance as is and does no null
    /// check.
    /// </summary>
    private global::Gamelogic.GoodData ticketData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 8;
    private int status_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The nested status goes first as tag 10 ((1 << 3) | 2), then its length and body.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      topRecordList_.WriteTo(output, _repeated_topRecordList_codec);
      // The 0L comparison matches the long type; tag 24 is field 3 as a varint.
      if (LeftTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LeftTime);
      }
      if (MyScore != 0) {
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
        // Tag 58 is field 7 with wire type 2: (7 << 3) | 2 = 58.
        output.WriteRawTag(58);
        output.WriteMessage(TicketData);
      }
      if (Status != 0) {
        output.WriteRawTag(64);
        // Tag 64 is field 8 as a varint: (8 << 3) | 0 = 64, still one byte because it is below
        // 128.
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo check for check. A mismatch would make a parent that length-prefixes this
      // message write the wrong length.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += topRecordList_.CalculateSize(_repeated_topRecordList_codec);
      if (LeftTime != 0L) {
        // One tag byte plus the varint length of the int64; for example a LeftTime of 300 needs
        // two varint bytes, for 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (MyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScore);
      }
      if (MyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
      }
      if (TicketCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TicketCost);
      }
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
            // Built the first time tag 10 appears and merged into after that, so two ReqStatus
            // records in one stream combine field by field.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends one top record per tag-18 record without clearing earlier entries.
            topRecordList_.AddEntriesFrom(input, _repeated_topRecordList_codec);
            break;
          }
          case 24: {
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
            // Handled like ReqStatus: created on the first tag 58 and merged into by any later
            // ones.
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
          case 64: {
            // Status is tag 64; a repeated record overwrites the earlier value.
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
