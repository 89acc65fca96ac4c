/*
 * Carries a nested ShowUserInfo plus two remaining-count integers and converts them to and from
 * protobuf wire format. Serialization omits a null SlaveInfo and any zero count, so a default
 * instance writes no bytes and CalculateSize returns 0 for it. MergeFrom creates SlaveInfo only
 * when field 1 first appears, then merges any later field-1 data into that same instance; the
 * counts are simply overwritten.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 矿场奴隶记录
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MineSlaveRecord : pb::IMessage
  {
    private static readonly pb::MessageParser<MineSlaveRecord> _parser = new pb::MessageParser<MineSlaveRecord>(() => new MineSlaveRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MineSlaveRecord> Parser { get { return _parser; } }

    /// <summary>Field number for the "SlaveInfo" field.</summary>
    public const int SlaveInfoFieldNumber = 1;
    /// <summary>
    /// Stays null until it is set or MergeFrom reads field 1, so readers of SlaveInfo must handle
    /// null.
    /// </summary>
    private global::Gamelogic.ShowUserInfo slaveInfo_;
    /// <summary>
    ///奴隶详情
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ShowUserInfo SlaveInfo {
      get { return slaveInfo_; }
      set {
        slaveInfo_ = value;
      }
    }

    /// <summary>Field number for the "LevyLeftTimes" field.</summary>
    public const int LevyLeftTimesFieldNumber = 4;
    private int levyLeftTimes_;
    /// <summary>
    ///剩余征收次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LevyLeftTimes {
      get { return levyLeftTimes_; }
      set {
        levyLeftTimes_ = value;
      }
    }

    /// <summary>Field number for the "EncourageLeftTimes" field.</summary>
    public const int EncourageLeftTimesFieldNumber = 5;
    private int encourageLeftTimes_;
    /// <summary>
    ///剩余鼓励次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EncourageLeftTimes {
      get { return encourageLeftTimes_; }
      set {
        encourageLeftTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (slaveInfo_ != null) {
        // Tag 10 is field 1, length-delimited; the nested message's size precedes its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(SlaveInfo);
      }
      if (LevyLeftTimes != 0) {
        // Tag 32 is field 4 as a varint and tag 40 below is field 5, so on the wire these counts
        // use field numbers 4 and 5; the MergeFrom cases must use the same tags.
        output.WriteRawTag(32);
        output.WriteInt32(LevyLeftTimes);
      }
      if (EncourageLeftTimes != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(EncourageLeftTimes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (slaveInfo_ != null) {
        // One tag byte, the length prefix, and the nested message's own CalculateSize result.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveInfo);
      }
      if (LevyLeftTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LevyLeftTimes);
      }
      if (EncourageLeftTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EncourageLeftTimes);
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
            // Lazy creation: an existing instance is kept and merged into, so repeated field-1
            // records combine rather than replace.
            if (slaveInfo_ == null) {
              slaveInfo_ = new global::Gamelogic.ShowUserInfo();
            }
            input.ReadMessage(slaveInfo_);
            break;
          }
          case 32: {
            // A count read here replaces any earlier value from the same tag.
            LevyLeftTimes = input.ReadInt32();
            break;
          }
          case 40: {
            EncourageLeftTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion
}
