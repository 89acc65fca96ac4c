/*
 * Carries one record of six fields, three ints, a long, a string and a bool, and serializes it in
 * protobuf wire format. WriteTo and CalculateSize share the same per-field default checks and
 * order, so the computed size stays equal to the bytes written only while both are changed
 * together. MergeFrom maps each tag back to its property and skips tags it does not know, dropping
 * them. SlaveName is never null: it starts empty and its setter rejects null, so every Length
 * check below is safe to make without a null test.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 矿场记录
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MinePitRecord : pb::IMessage
  {
    /// <summary>
    /// Shared parser; each parse starts from a new instance holding only default values.
    /// </summary>
    private static readonly pb::MessageParser<MinePitRecord> _parser = new pb::MessageParser<MinePitRecord>(() => new MinePitRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MinePitRecord> Parser { get { return _parser; } }

    /// <summary>Field number for the "PitId" field.</summary>
    public const int PitIdFieldNumber = 1;
    private int pitId_;
    /// <summary>
    ///矿场ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 2;
    private int level_;
    /// <summary>
    ///矿场等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "Income" field.</summary>
    public const int IncomeFieldNumber = 3;
    private int income_;
    /// <summary>
    ///当前收益
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Income {
      get { return income_; }
      set {
        income_ = value;
      }
    }

    /// <summary>Field number for the "WorkTime" field.</summary>
    public const int WorkTimeFieldNumber = 4;
    private long workTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long WorkTime {
      get { return workTime_; }
      set {
        workTime_ = value;
      }
    }

    /// <summary>Field number for the "SlaveName" field.</summary>
    public const int SlaveNameFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string rather than null, so the empty string is the only unset value.
    /// </summary>
    private string slaveName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SlaveName {
      get { return slaveName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the Length checks in
        // WriteTo and CalculateSize from ever seeing null.
        slaveName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsSlaveLeft" field.</summary>
    public const int IsSlaveLeftFieldNumber = 6;
    private bool isSlaveLeft_;
    /// <summary>
    ///捉走玩家的职位
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSlaveLeft {
      get { return isSlaveLeft_; }
      set {
        isSlaveLeft_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (Income != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Income);
      }
      // Tag 32 is field 4 as a varint; WorkTime is a signed long, so a negative value costs ten
      // bytes after the tag.
      if (WorkTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(WorkTime);
      }
      // Tag 42 is field 5 with length-delimited wire type (5 << 3 | 2); WriteString emits the
      // UTF-8 byte length and then the bytes, and an empty name is left out entirely.
      if (SlaveName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(SlaveName);
      }
      // Only true is written, under tag 48; false is the default and reads back as false when the
      // field is absent.
      if (IsSlaveLeft != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsSlaveLeft);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Income != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Income);
      }
      if (WorkTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(WorkTime);
      }
      // ComputeStringSize counts the length prefix as well as the UTF-8 bytes, so a 3-byte name
      // gives 1 + (1 + 3) = 5.
      if (SlaveName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SlaveName);
      }
      if (IsSlaveLeft != false) {
        // A bool varint is always one byte, so a true flag adds exactly the tag byte plus one.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; each case overwrites its property, so a
      // repeated tag keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PitId = input.ReadInt32();
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            Income = input.ReadInt32();
            break;
          }
          case 32: {
            WorkTime = input.ReadInt64();
            break;
          }
          case 42: {
            // The read value goes through the SlaveName setter and so passes the same null check
            // as any other assignment.
            SlaveName = input.ReadString();
            break;
          }
          case 48: {
            IsSlaveLeft = input.ReadBool();
            break;
          }
        }
      }
    }
  }
  #endregion
}
