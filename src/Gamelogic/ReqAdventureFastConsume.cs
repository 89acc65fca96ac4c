/*
 * Request message carrying one int32 stamina amount as protobuf field 1. WriteTo and CalculateSize
 * both leave it out when it is zero. MergeFrom reads it back and skips any other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 一键扫荡体力消耗
  /// </summary>
  public sealed class ReqAdventureFastConsume : pb::IMessage {
    private static readonly pb::MessageParser<ReqAdventureFastConsume> _parser = new pb::MessageParser<ReqAdventureFastConsume>(() => new ReqAdventureFastConsume());

    /// <summary>
    /// 输入体力值
    /// </summary>
    public const int CostStaminaFieldNumber = 1;
    private int costStamina_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqAdventureFastConsume> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CostStamina {
      get { return costStamina_; }
      set {
        costStamina_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero amount produces an empty message, and parsing an empty message gives CostStamina 0
      // again.
      if (CostStamina != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CostStamina);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CostStamina != 0) {
        // The varint grows with the value: 100 fits in one byte for a total of 2, while 300 needs
        // two for a total of 3. A negative amount takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CostStamina);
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
          case 8: {
            // A repeated tag 8 overwrites the earlier value instead of adding to it.
            CostStamina = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
