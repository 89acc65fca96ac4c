/*
 * Carries small month card page data as a protobuf message with seven fields: a status
 * sub-message, a float Pirce, four ints and a 64-bit LeftTime. Each field is written only when it
 * differs from its default, in field-number order. CalculateSize repeats the same checks to report
 * the exact byte count WriteTo will produce. MergeFrom loops over tags until the input ends,
 * creates the status message the first time it appears and overwrites each scalar with the last
 * value read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  ///  小月卡页面数据
  /// </summary>
  public sealed partial class ResSmallMonthCardData : pb::IMessage {
    private static readonly pb::MessageParser<ResSmallMonthCardData> _parser = new pb::MessageParser<ResSmallMonthCardData>(() => { return new ResSmallMonthCardData(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSmallMonthCardData> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int PirceFieldNumber = 2;
    /// <summary>
    /// Fixed 32-bit float with tag 21 (field 2, wire type 5), four bytes on the wire whenever it is
    /// written.
    /// </summary>
    private float pirce_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Pirce {
      get { return pirce_; }
      set {
        pirce_ = value;
      }
    }

    /// <summary>
    /// This int and the three after it are plain varints with tags 24, 32, 40 and 48 for fields 3
    /// to 6.
    /// </summary>
    public const int ImmediatelyGetFieldNumber = 3;
    private int immediatelyGet_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ImmediatelyGet {
      get { return immediatelyGet_; }
      set {
        immediatelyGet_ = value;
      }
    }

    public const int AddVipExpFieldNumber = 4;
    private int addVipExp_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AddVipExp {
      get { return addVipExp_; }
      set {
        addVipExp_ = value;
      }
    }

    public const int DailyGetFieldNumber = 5;
    private int dailyGet_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyGet {
      get { return dailyGet_; }
      set {
        dailyGet_ = value;
      }
    }

    public const int ContinuesDateFieldNumber = 6;
    private int continuesDate_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ContinuesDate {
      get { return continuesDate_; }
      set {
        continuesDate_ = value;
      }
    }

    public const int LeftTimeFieldNumber = 7;
    /// <summary>
    /// LeftTime is field 7 as a 64-bit varint with tag 56.
    /// </summary>
    private long leftTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Skips both zero and -0.0, which compare equal to 0F; NaN is written because it never
      // equals zero.
      if (Pirce != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Pirce);
      }
      if (ImmediatelyGet != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ImmediatelyGet);
      }
      if (AddVipExp != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(AddVipExp);
      }
      if (DailyGet != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(DailyGet);
      }
      if (ContinuesDate != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ContinuesDate);
      }
      if (LeftTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(LeftTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Worked example: status unset, Pirce 6, DailyGet 100 and everything else zero give (1 + 4)
      // + (1 + 1) = 7 bytes.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Pirce != 0F) {
        size += 1 + 4;
      }
      if (ImmediatelyGet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
      }
      if (AddVipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddVipExp);
      }
      if (DailyGet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyGet);
      }
      if (ContinuesDate != 0) {
        // A negative int32 still costs ten varint bytes plus the tag, because it is sign-extended
        // to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinuesDate);
      }
      if (LeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Tags are matched whole, so a known field number arriving with a different wire type
        // falls to the default and is skipped.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing status is merged into, not replaced.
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
            ImmediatelyGet = input.ReadInt32();
            break;
          }
          case 32: {
            AddVipExp = input.ReadInt32();
            break;
          }
          case 40: {
            DailyGet = input.ReadInt32();
            break;
          }
          case 48: {
            ContinuesDate = input.ReadInt32();
            break;
          }
          case 56: {
            LeftTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
