/*
 * Encodes and decodes a protocol buffers response with Google.Protobuf's CodedOutputStream and
 * CodedInputStream. The response holds a ReqStatus message, a list of MonthCardRecord entries and
 * a list of integers. WriteTo emits fields in field-number order, skips a null ReqStatus, and lets
 * each RepeatedField write its own elements through a shared static codec; CalculateSize applies
 * the same rules so a caller can size a buffer before writing. MergeFrom reads tags until the
 * input ends, appending to the lists and merging into any existing ReqStatus, so calling it on a
 * populated instance combines values rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResGetMonthCardBuyPage : pb::IMessage {
    /// <summary>
    /// One parser is shared by every caller, and each parse starts from a new empty instance built
    /// by the lambda.
    /// </summary>
    private static readonly pb::MessageParser<ResGetMonthCardBuyPage> _parser = new pb::MessageParser<ResGetMonthCardBuyPage>(() => new ResGetMonthCardBuyPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetMonthCardBuyPage> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and MergeFrom creates it
    /// when tag 10 first appears.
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
    /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 length-delimited; each record is written with its own
    /// tag, length prefix and body, and read back through MonthCardRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResGetMonthCardBuyPage.Types.MonthCardRecord> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetMonthCardBuyPage.Types.MonthCardRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ResGetMonthCardBuyPage.Types.MonthCardRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.ResGetMonthCardBuyPage.Types.MonthCardRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResGetMonthCardBuyPage.Types.MonthCardRecord> RecordList {
      get { return recordList_; }
    }

    /// <summary>Field number for the "iconList" field.</summary>
    public const int IconListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, the packed form, so the whole list goes out as one
    /// length-delimited run; for example [1, 300] becomes tag 26, length 3, one byte for 1 and two
    /// bytes for 300.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// The list has no setter, so callers change it in place; MergeFrom only appends to it and
    /// never clears it.
    /// </summary>
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is (1 << 3) | 2; WriteMessage then writes the nested message's length prefix
        // followed by its body.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing, so an instance with a null status and two empty lists
      // encodes to zero bytes.
      recordList_.WriteTo(output, _repeated_recordList_codec);
      iconList_.WriteTo(output, _repeated_iconList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch must count exactly what WriteTo emits: one tag byte plus, for the status, the
      // length prefix and body that ComputeMessageSize reports.
      int size = 0;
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
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // message when this one is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including known field numbers sent with an unexpected wire type,
            // are skipped and discarded, so they are not kept for a later WriteTo.
            input.SkipLastField();
            break;
          case 10: {
            // Reusing the existing instance means that a second field-1 occurrence merges into the
            // first rather than replacing it.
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
          // Tag 26 (packed) and tag 24 (one varint per element, wire type 0) are both accepted, so
          // either encoding decodes to the same list.
          case 26:
          case 24: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Each of the eight fields is left out of the output when it holds its default (0, 0F, 0L or
      /// an empty string), so after decoding, an explicit zero looks the same as an absent field.
      /// </summary>
      public sealed class MonthCardRecord : pb::IMessage {
        private static readonly pb::MessageParser<MonthCardRecord> _parser = new pb::MessageParser<MonthCardRecord>(() => new MonthCardRecord());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<MonthCardRecord> Parser {
          get { return _parser; }
        }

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

        public const int PirceFieldNumber = 3;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Pirce {
          get { return pirce_; }
          set {
            pirce_ = value;
          }
        }

        private float pirce_;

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
        /// The string starts empty, and the setter passes values through CheckNotNull, which throws
        /// ArgumentNullException on null, so Descirbe.Length in WriteTo and CalculateSize always
        /// has a string to read.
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

        /// <summary>Field number for the "BasePrice" field.</summary>
        public const int BasePriceFieldNumber = 8;
        private float basePrice_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float BasePrice {
          get { return basePrice_; }
          set {
            basePrice_ = value;
          }
        }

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
          // Tag 29 is (3 << 3) | 5, fixed 32-bit, so the float takes 4 bytes. Because -0.0
          // compares equal to 0F, negative zero is also left out.
          if (Pirce != 0F) {
            output.WriteRawTag(29);
            output.WriteFloat(Pirce);
          }
          if (ImmediatelyGet != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(ImmediatelyGet);
          }
          if (ContinuesDate != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(ContinuesDate);
          }
          // Tag 50 is field 6 length-delimited; the string is written as UTF-8 after a length
          // prefix.
          if (Descirbe.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(Descirbe);
          }
          if (LeftTime != 0L) {
            // Tag 56 is field 7 as a varint; a negative LeftTime takes the full 10 bytes.
            output.WriteRawTag(56);
            output.WriteInt64(LeftTime);
          }
          if (BasePrice != 0F) {
            // Tag 69 is (8 << 3) | 5, the second fixed 32-bit float field, and it is the last
            // field written.
            output.WriteRawTag(69);
            output.WriteFloat(BasePrice);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (CardType != 0) {
            // One byte for the tag, since field numbers 1 to 15 fit in one byte, plus the varint
            // length. For example, CardType 5 gives 2 bytes, 200 gives 3, and any negative value
            // gives 11, because int32 negatives are sign-extended to 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardType);
          }
          if (IconId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
          }
          if (Pirce != 0F) {
            // A float always costs one tag byte plus 4 fixed bytes, whatever its value.
            size += 1 + 4;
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
          if (BasePrice != 0F) {
            size += 1 + 4;
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Scalar fields take the last value seen, so a repeated tag overwrites the earlier
          // value.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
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
              case 29: {
                Pirce = input.ReadFloat();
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
              case 69: {
                BasePrice = input.ReadFloat();
                break;
              }
            }
          }
        }

      }

    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
