/*
 * Encodes and decodes a protocol buffers response carrying a ReqStatus message, a list of
 * GrandMonthCardRecord entries and a packed list of integers, along with the record type itself.
 * Each type pairs WriteTo with CalculateSize, which must agree byte for byte, and MergeFrom loops
 * over tags until ReadTag returns 0. Zero numbers and empty strings are left out on write, so a
 * reader sees them as defaults. Lists are appended to and ReqStatus is merged into any existing
 * instance, so MergeFrom on a populated object accumulates. The record's static Parser is what the
 * response's list codec uses to build each entry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Of the eight fields, all are varints (int32 or int64) except the string at field 6, so every
  /// numeric tag here has wire type 0 and there are no fixed-width values.
  /// </summary>
  public sealed class GrandMonthCardRecord : pb::IMessage {
    private static readonly pb::MessageParser<GrandMonthCardRecord> _parser = new pb::MessageParser<GrandMonthCardRecord>(() => new GrandMonthCardRecord());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GrandMonthCardRecord> Parser { get { return _parser; } }

    public const int CardTypeFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardType {
      get { return cardType_; }
      set {
        cardType_ = value;
      }
    }

    private int cardType_;

    public const int IconIdFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    private int iconId_;

    public const int TargetAmountFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetAmount {
      get { return targetAmount_; }
      set {
        targetAmount_ = value;
      }
    }

    private int targetAmount_;

    public const int ImmediatelyGetFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ImmediatelyGet {
      get { return immediatelyGet_; }
      set {
        immediatelyGet_ = value;
      }
    }

    private int immediatelyGet_;

    public const int ContinuesDateFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ContinuesDate {
      get { return continuesDate_; }
      set {
        continuesDate_ = value;
      }
    }

    private int continuesDate_;

    /// <summary>Field number for the "Descirbe" field.</summary>
    public const int DescirbeFieldNumber = 6;
    /// <summary>
    /// The string starts empty and the setter rejects null, so the Length checks in WriteTo and
    /// CalculateSize never meet a null string.
    /// </summary>
    private string descirbe_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Descirbe {
      get { return descirbe_; }
      set {
        descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LeftTimeFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    private long leftTime_;

    public const int CurAmountFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurAmount {
      get { return curAmount_; }
      set {
        curAmount_ = value;
      }
    }

    private int curAmount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CardType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CardType);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      if (TargetAmount != 0) {
        // Tag 24 is (3 << 3) | 0, so field 3 is a varint.
        output.WriteRawTag(24);
        output.WriteInt32(TargetAmount);
      }
      if (ImmediatelyGet != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ImmediatelyGet);
      }
      if (ContinuesDate != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ContinuesDate);
      }
      if (Descirbe.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Descirbe);
      }
      if (LeftTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(LeftTime);
      }
      if (CurAmount != 0) {
        // Tag 64 is (8 << 3) | 0, the last field written, which keeps the output in field-number
        // order.
        output.WriteRawTag(64);
        output.WriteInt32(CurAmount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CardType != 0) {
        // One tag byte plus the varint length. For example, TargetAmount 1000 counts 1 + 2 = 3
        // bytes, and any negative int32 counts 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardType);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (TargetAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetAmount);
      }
      if (ImmediatelyGet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
      }
      if (ContinuesDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinuesDate);
      }
      if (Descirbe.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
      }
      if (LeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (CurAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurAmount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0, and a repeated tag overwrites the earlier scalar
      // value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, or known fields sent with another wire type, are skipped and dropped.
            input.SkipLastField();
            break;
          case 8: {
            CardType = input.ReadInt32();
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          case 24: {
            TargetAmount = input.ReadInt32();
            break;
          }
          case 32: {
            ImmediatelyGet = input.ReadInt32();
            break;
          }
          case 40: {
            ContinuesDate = input.ReadInt32();
            break;
          }
          case 50: {
            Descirbe = input.ReadString();
            break;
          }
          case 56: {
            LeftTime = input.ReadInt64();
            break;
          }
          case 64: {
            CurAmount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed class ResGrandMonthCardPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGrandMonthCardPage> _parser = new pb::MessageParser<ResGrandMonthCardPage>(() => new ResGrandMonthCardPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGrandMonthCardPage> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null marks the status as absent; it is written only when set, and created on the first tag
    /// 10 read.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    /// <summary>Field number for the "recordList" field.</summary>
    public const int RecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 length-delimited. Each record is written with its own tag and length, and
    /// is parsed through GrandMonthCardRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GrandMonthCardRecord> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.GrandMonthCardRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GrandMonthCardRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.GrandMonthCardRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GrandMonthCardRecord> RecordList {
      get { return recordList_; }
    }

    /// <summary>Field number for the "iconList" field.</summary>
    public const int IconListFieldNumber = 3;
    /// <summary>
    /// Tag 26 selects packed output: for example, [7, 8] is written as tag 26, length 2, then one
    /// byte each.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2, followed by the nested message's length prefix and body.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Empty lists emit nothing, so an instance with a null status and no entries encodes to zero
      // bytes.
      recordList_.WriteTo(output, _repeated_recordList_codec);
      iconList_.WriteTo(output, _repeated_iconList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This mirrors WriteTo branch for branch; if the two disagree, the sizes reported to callers
      // no longer match the bytes written.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += recordList_.CalculateSize(_repeated_recordList_codec);
      size += iconList_.CalculateSize(_repeated_iconList_codec);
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
            // Reusing an existing status makes repeated field-1 entries merge rather than replace.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
          // Both packed (26) and one-per-tag varint (24) encodings of field 3 are appended to the
          // same list.
          case 26:
          case 24: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
