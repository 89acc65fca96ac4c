/*
 * Encodes a one-field request holding an int32 id, with the usual write, size and merge methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ReqHeroRecommendPageData : pb::IMessage
{
  private static readonly pb::MessageParser<ReqHeroRecommendPageData> _parser = new pb::MessageParser<ReqHeroRecommendPageData>(() => new ReqHeroRecommendPageData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqHeroRecommendPageData> Parser { get { return _parser; } }

  public const int HeroBaseIdFieldNumber = 1;
  private int heroBaseId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroBaseId {
    get { return heroBaseId_; }
    set {
      heroBaseId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (HeroBaseId != 0) {
      // With HeroBaseId 0 nothing is written and CalculateSize returns 0, so the message encodes
      // as an empty byte sequence that parses back to 0.
      output.WriteRawTag(8);
      output.WriteInt32(HeroBaseId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (HeroBaseId != 0) {
      // Example: HeroBaseId = 50 takes one varint byte, so the size is 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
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
          // A later tag 8 overwrites an earlier one; other tags are skipped.
          HeroBaseId = input.ReadInt32();
          break;
        }
      }
    }
  }
}
}
