/*
 * Carries one integer, the hero position, as a protobuf message. WriteTo emits it under tag 8 only
 * when it is non-zero, CalculateSize predicts the same byte count, and MergeFrom reads it back
 * while skipping every other field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 公平竞技场 查看获取某个位置的英雄阵容
/// </summary>
public sealed class ReqGetFairHeroSuitData : pb::IMessage  {
  private static readonly pb::MessageParser<ReqGetFairHeroSuitData> _parser = new pb::MessageParser<ReqGetFairHeroSuitData>(() => new ReqGetFairHeroSuitData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGetFairHeroSuitData> Parser { get { return _parser; } }

  /// <summary>
  /// 英雄位置
  /// </summary>
  public const int HeroIndexFieldNumber = 1;
  private int heroIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroIndex {
    get { return heroIndex_; }
    set {
      heroIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Zero is the proto3 default and is never written, so a reader cannot tell position 0 from an
    // absent field. For example, HeroIndex 3 encodes as the two bytes 8, 3.
    if (HeroIndex != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(HeroIndex);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (HeroIndex != 0) {
      // The size is one byte for tag 8 plus the varint. A value of 300 gives 1 + 2 = 3, and a
      // negative value costs 1 + 10 = 11 because int32 negatives are sign-extended to ten varint
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroIndex);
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
          HeroIndex = input.ReadInt32();
          break;
        }
      }
    }
  }

}
}
#endregion
