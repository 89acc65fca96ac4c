/*
 * Holds three integer counters and converts them to and from the protobuf wire format.
 * CalculateSize and WriteTo visit the fields in the same order with the same zero checks, so the
 * size one reports matches the bytes the other writes; a field added to one must be added to the
 * other. MergeFrom reads tags until the input ends and overwrites whichever counters it finds,
 * leaving the others as they were.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 矿场奴隶监工数据
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MineMasterData : pb::IMessage
  {
    /// <summary>
    /// Shared parser; its factory gives every parse a fresh instance with all counters at zero
    /// before MergeFrom fills it.
    /// </summary>
    private static readonly pb::MessageParser<MineMasterData> _parser = new pb::MessageParser<MineMasterData>(() => new MineMasterData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MineMasterData> Parser { get { return _parser; } }

    /// <summary>Field number for the "LevyTimes" field.</summary>
    public const int LevyTimesFieldNumber = 1;
    private int levyTimes_;
    /// <summary>
    ///剩余征收次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LevyTimes {
      get { return levyTimes_; }
      set {
        levyTimes_ = value;
      }
    }

    /// <summary>Field number for the "EncourageTimes" field.</summary>
    public const int EncourageTimesFieldNumber = 2;
    private int encourageTimes_;
    /// <summary>
    ///剩余鼓励次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EncourageTimes {
      get { return encourageTimes_; }
      set {
        encourageTimes_ = value;
      }
    }

    /// <summary>Field number for the "SlaveOtherTimes" field.</summary>
    public const int SlaveOtherTimesFieldNumber = 3;
    private int slaveOtherTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SlaveOtherTimes {
      get { return slaveOtherTimes_; }
      set {
        slaveOtherTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default and is not written, so a counter of 0 and an absent counter read back
      // the same. Tag 8 is field 1 with varint wire type (1 << 3 | 0); 16 and 24 below are fields
      // 2 and 3.
      if (LevyTimes != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(LevyTimes);
      }
      if (EncourageTimes != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(EncourageTimes);
      }
      if (SlaveOtherTimes != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SlaveOtherTimes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LevyTimes != 0) {
        // One tag byte plus the varint length of the value: 5 costs 1 + 1 = 2 bytes, 300 costs 1 +
        // 2 = 3, and any negative value costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LevyTimes);
      }
      if (EncourageTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EncourageTimes);
      }
      if (SlaveOtherTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SlaveOtherTimes);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if a tag appears twice,
      // the value read last wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed here are skipped and not kept, so writing the message back out
            // leaves them out.
            input.SkipLastField();
            break;
          case 8: {
            LevyTimes = input.ReadInt32();
            break;
          }
          case 16: {
            EncourageTimes = input.ReadInt32();
            break;
          }
          case 24: {
            SlaveOtherTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion
}
