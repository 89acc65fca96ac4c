/*
 * Encodes a two-field request, an int32 id and a page number, as protobuf bytes and reads it back.
 * WriteTo omits zero fields, and CalculateSize counts the same bytes. MergeFrom reads until
 * ReadTag returns 0, skipping tags it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ReqHeroRecommendNextPageData : pb::IMessage
{
  private static readonly pb::MessageParser<ReqHeroRecommendNextPageData> _parser = new pb::MessageParser<ReqHeroRecommendNextPageData>(() => new ReqHeroRecommendNextPageData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqHeroRecommendNextPageData> Parser { get { return _parser; } }

  public const int HeroBaseIdFieldNumber = 1;
  private int heroBaseId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroBaseId {
    get { return heroBaseId_; }
    set {
      heroBaseId_ = value;
    }
  }

  public const int CurPageFieldNumber = 2;
  private int curPage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CurPage {
    get { return curPage_; }
    set {
      curPage_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (HeroBaseId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(HeroBaseId);
    }
    // Page 0 is not written at all. Parsing then leaves CurPage at its default of 0, so the value
    // survives the round trip.
    if (CurPage != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CurPage);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (HeroBaseId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
    }
    if (CurPage != 0) {
      // Example: CurPage = 5 fits in one varint byte, so tag plus value gives 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurPage);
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
          HeroBaseId = input.ReadInt32();
          break;
        }
        case 16: {
          // If tag 16 repeats in the input, the last value wins.
          CurPage = input.ReadInt32();
          break;
        }
      }
    }
  }
}
}
