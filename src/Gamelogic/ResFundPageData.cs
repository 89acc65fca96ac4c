/*
 * Holds the fund page reply as a protobuf message: a status sub-message, a float Pirce, an int
 * AddVipExp, a list of FundRecord entries and a bool IsBuy. WriteTo emits only the fields that
 * differ from their defaults, in field-number order. CalculateSize adds up exactly the bytes
 * WriteTo would emit, so the two must be changed together. MergeFrom reads tags until the input
 * ends and routes each one to its field. Each FundRecord entry repeats the same write, size and
 * merge pattern for its three ints.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 7日基金购买数据初始化
  /// </summary>
  public sealed partial class ResFundPageData : pb::IMessage {
    /// <summary>
    /// A single shared parser; its factory gives each parse a new instance, so every parse starts
    /// from default fields.
    /// </summary>
    private static readonly pb::MessageParser<ResFundPageData> _parser = new pb::MessageParser<ResFundPageData>(() => { return new ResFundPageData(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFundPageData> Parser { get { return _parser; } }

    /// <summary>
    /// Raw tags below are the field number shifted left three bits plus the wire type, so ReqStatus
    /// as field 1 with wire type 2 (length-delimited) gets tag 1 &lt;&lt; 3 | 2 = 10.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Pirce travels as a fixed 32-bit value (wire type 5), so its tag is 2 &lt;&lt; 3 | 5 = 21 and
    /// its body is four bytes whenever it is written.
    /// </summary>
    public const int PirceFieldNumber = 2;
    private float pirce_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Pirce {
      get { return pirce_; }
      set {
        pirce_ = value;
      }
    }

    public const int AddVipExpFieldNumber = 3;
    private int addVipExp_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AddVipExp {
      get { return addVipExp_; }
      set {
        addVipExp_ = value;
      }
    }

    public const int FundRecordListFieldNumber = 4;
    /// <summary>
    /// Codec for list entries: tag 34 is field 4 with wire type 2, so each record is written with
    /// its own tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResFundPageData.Types.FundRecord> _repeated_fundRecordList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.ResFundPageData.Types.FundRecord.Parser);
    /// <summary>
    /// The list object is created once and has no setter; callers add or clear entries through the
    /// getter instead of replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ResFundPageData.Types.FundRecord> fundRecordList_ = new pbc::RepeatedField<global::Gamelogic.ResFundPageData.Types.FundRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResFundPageData.Types.FundRecord> FundRecordList {
      get { return fundRecordList_; }
    }

    public const int IsBuyFieldNumber = 5;
    private bool isBuy_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBuy {
      get { return isBuy_; }
      set {
        isBuy_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null status counts as absent and writes nothing; a set status, even an empty one, writes
      // tag 10 and a length prefix.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero is the default and is skipped; -0.0 compares equal to 0F and is skipped as well,
      // while NaN is not equal to zero and is written.
      if (Pirce != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Pirce);
      }
      if (AddVipExp != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AddVipExp);
      }
      // Writes each record in list order, or nothing when the list is empty; its place between
      // fields 3 and 5 keeps the output in field-number order.
      fundRecordList_.WriteTo(output, _repeated_fundRecordList_codec);
      if (IsBuy != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsBuy);
      }
    }

    /// <summary>
    /// Must match WriteTo branch for branch, because the library uses this size as the length
    /// prefix when the message is nested, and a mismatch would corrupt the stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Pirce != 0F) {
        // One tag byte plus the fixed four bytes of the float.
        size += 1 + 4;
      }
      if (AddVipExp != 0) {
        // Tag byte plus a varint: AddVipExp 300 needs two varint bytes, so 3 in total, while any
        // negative value is sign-extended to ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddVipExp);
      }
      size += fundRecordList_.CalculateSize(_repeated_fundRecordList_codec);
      if (IsBuy != false) {
        // One tag byte plus one byte for true.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags are matched whole, so unknown fields and known field numbers arriving with
          // another wire type are both stepped over instead of failing the read.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing status is merged into rather than replaced, so two copies of field 1 in
            // one stream combine.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 21: {
            Pirce = input.ReadFloat();
            break;
          }
          case 24: {
            AddVipExp = input.ReadInt32();
            break;
          }
          case 34: {
            // Appends to the current list; nothing clears it first, so merging the same bytes
            // twice doubles the records.
            fundRecordList_.AddEntriesFrom(input, _repeated_fundRecordList_codec);
            break;
          }
          case 40: {
            IsBuy = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResFundPageData message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      public sealed partial class FundRecord : pb::IMessage {
        private static readonly pb::MessageParser<FundRecord> _parser = new pb::MessageParser<FundRecord>(() => { return new FundRecord(); });

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<FundRecord> Parser { get { return _parser; } }

        public const int LevelFieldNumber = 1;
        private int level_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Level {
          get { return level_; }
          set {
            level_ = value;
          }
        }

        public const int GotAmountFieldNumber = 2;
        private int gotAmount_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GotAmount {
          get { return gotAmount_; }
          set {
            gotAmount_ = value;
          }
        }

        public const int GotStatusFieldNumber = 3;
        private int gotStatus_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GotStatus {
          get { return gotStatus_; }
          set {
            gotStatus_ = value;
          }
        }

        /// <summary>
        /// Tags 8, 16 and 24 are fields 1 to 3 as varints, each written only when non-zero, so an
        /// all-zero record has an empty body but still takes two bytes in the parent list: tag 34
        /// and a zero length.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Level != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(Level);
          }
          if (GotAmount != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(GotAmount);
          }
          if (GotStatus != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(GotStatus);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Level != 0) {
            // Level 5 costs 1 + 1 = 2 bytes; Level 200 costs 1 + 2 = 3 bytes because it exceeds
            // 127.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
          }
          if (GotAmount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GotAmount);
          }
          if (GotStatus != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GotStatus);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // A repeated tag overwrites the earlier value, so the last one read wins.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                Level = input.ReadInt32();
                break;
              }
              case 16: {
                GotAmount = input.ReadInt32();
                break;
              }
              case 24: {
                GotStatus = input.ReadInt32();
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

#pragma warning restore 1591, 0612, 3021
