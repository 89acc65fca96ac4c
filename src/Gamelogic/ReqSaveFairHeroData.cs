/*
 * Wraps a single integer suit id for saving a lineup. WriteTo writes it as field 1 (tag 8) when it
 * is non-zero, CalculateSize returns the matching byte count, and MergeFrom reads tag 8 and
 * discards anything else.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 公平竞技场保存英雄阵容
/// </summary>
public sealed class ReqSaveFairHeroData : pb::IMessage  {
  private static readonly pb::MessageParser<ReqSaveFairHeroData> _parser = new pb::MessageParser<ReqSaveFairHeroData>(() => new ReqSaveFairHeroData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqSaveFairHeroData> Parser { get { return _parser; } }

  /// <summary>
  /// 英雄阵容ID
  /// </summary>
  public const int SuitIdFieldNumber = 1;
  private int suitId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SuitId {
    get { return suitId_; }
    set {
      suitId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A SuitId of 0 is omitted entirely, so an empty payload decodes back to 0.
    if (SuitId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SuitId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SuitId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuitId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A repeated tag 8 overwrites
    // SuitId, so the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          SuitId = input.ReadInt32();
          break;
        }
      }
    }
  }

}
}
#endregion
