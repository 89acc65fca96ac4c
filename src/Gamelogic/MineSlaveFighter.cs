/*
 * Pairs a nested FighterData message with three scalar fields about a master and serializes them
 * in protobuf wire format. The nested message is written as a length-delimited field whose length
 * comes from its own CalculateSize, so this class relies on FighterData sizing itself the same way
 * it writes itself. MergeFrom creates SlaveInfo only when its tag first appears and merges any
 * later occurrences into that same object instead of replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 矿场奴隶战斗数据
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MineSlaveFighter : pb::IMessage
  {
    private static readonly pb::MessageParser<MineSlaveFighter> _parser = new pb::MessageParser<MineSlaveFighter>(() => new MineSlaveFighter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MineSlaveFighter> Parser { get { return _parser; } }

    /// <summary>Field number for the "SlaveInfo" field.</summary>
    public const int SlaveInfoFieldNumber = 1;
    /// <summary>
    /// Null means absent; its setter, unlike those of the string fields, accepts null, and WriteTo
    /// and CalculateSize test this backing field directly.
    /// </summary>
    private global::Gamelogic.FighterData slaveInfo_;
    /// <summary>
    ///奴隶该怎么展示
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FighterData SlaveInfo {
      get { return slaveInfo_; }
      set {
        slaveInfo_ = value;
      }
    }

    /// <summary>Field number for the "MasterId" field.</summary>
    public const int MasterIdFieldNumber = 4;
    private string masterId_ = "";
    /// <summary>
    ///奴隶主ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MasterId {
      get { return masterId_; }
      set {
        masterId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "MasterPower" field.</summary>
    public const int MasterPowerFieldNumber = 5;
    private long masterPower_;
    /// <summary>
    ///奴隶主战力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MasterPower {
      get { return masterPower_; }
      set {
        masterPower_ = value;
      }
    }

    /// <summary>Field number for the "MasterName" field.</summary>
    public const int MasterNameFieldNumber = 6;
    private string masterName_ = "";
    /// <summary>
    ///奴隶主名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MasterName {
      get { return masterName_; }
      set {
        masterName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (slaveInfo_ != null) {
        // Tag 10 is field 1, length-delimited; WriteMessage writes the nested message's size
        // before its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(SlaveInfo);
      }
      if (MasterId.Length != 0) {
        // Tag 34 is field 4 with length-delimited wire type (4 << 3 | 2); 40 is field 5 as a
        // varint and 50 is field 6, length-delimited.
        output.WriteRawTag(34);
        output.WriteString(MasterId);
      }
      if (MasterPower != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(MasterPower);
      }
      if (MasterName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(MasterName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (slaveInfo_ != null) {
        // Counts the tag byte, the length prefix and the nested message's own size; this must
        // match what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveInfo);
      }
      if (MasterId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MasterId);
      }
      if (MasterPower != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MasterPower);
      }
      if (MasterName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MasterName);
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
            // Reusing an existing SlaveInfo means a second field-1 record in the input, or a merge
            // into an already filled instance, adds to the earlier nested values instead of
            // discarding them.
            if (slaveInfo_ == null) {
              slaveInfo_ = new global::Gamelogic.FighterData();
            }
            // ReadMessage limits reading to the encoded length, so the nested MergeFrom sees tag 0
            // at that limit and control returns here for the next outer tag.
            input.ReadMessage(slaveInfo_);
            break;
          }
          case 34: {
            MasterId = input.ReadString();
            break;
          }
          case 40: {
            // A negative power was written as a ten-byte varint and reads back unchanged as a
            // signed long.
            MasterPower = input.ReadInt64();
            break;
          }
          case 50: {
            MasterName = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion
}
