/*
 * Encodes a request of two int32 ids, a content string and a repeated ShowUserHeroInfo list in the
 * protobuf wire format. WriteTo emits only non-default fields in field order, and CalculateSize
 * must count exactly those bytes. MergeFrom loops over tags until the input ends, setting scalars
 * and appending to the list. The list is field 4 here, so its codec tag differs from
 * RecommendRecord's even though the element type is the same.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ReqHeroRecommendAdd : pb::IMessage
{
  private static readonly pb::MessageParser<ReqHeroRecommendAdd> _parser = new pb::MessageParser<ReqHeroRecommendAdd>(() => new ReqHeroRecommendAdd());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqHeroRecommendAdd> Parser { get { return _parser; } }

  public const int HeroBaseIdFieldNumber = 1;
  private int heroBaseId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroBaseId {
    get { return heroBaseId_; }
    set {
      heroBaseId_ = value;
    }
  }

  public const int UserHeroIdFieldNumber = 2;
  private int userHeroId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UserHeroId {
    get { return userHeroId_; }
    set {
      userHeroId_ = value;
    }
  }

  public const int ContentFieldNumber = 3;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Content {
    get { return content_; }
    set {
      // CheckNotNull rejects null, so Content.Length is always safe to read below.
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int HeroListFieldNumber = 4;
  /// <summary>
  /// 34 is (4 &lt;&lt; 3) | 2, field 4 length-delimited. It has to match both HeroListFieldNumber
  /// and case 34 in MergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroList_codec
      = pb::FieldCodec.ForMessage(34, global::Gamelogic.ShowUserHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroList {
    get { return heroList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Zero ids are omitted, so a reader cannot tell an explicit 0 from a missing field.
    if (HeroBaseId != 0) {
      // Tag 8 is field 1 with the varint wire type; 16 is field 2 the same way.
      output.WriteRawTag(8);
      output.WriteInt32(HeroBaseId);
    }
    if (UserHeroId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(UserHeroId);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Content);
    }
    heroList_.WriteTo(output, _repeated_heroList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (HeroBaseId != 0) {
      // Example: HeroBaseId = 1001 lies between 128 and 16383, so it takes two varint bytes plus
      // the tag, 3 in all.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
    }
    if (UserHeroId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    // Counts each element's tag, length prefix and body.
    size += heroList_.CalculateSize(_repeated_heroList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped, and their bytes are lost if the message is written again.
          input.SkipLastField();
          break;
        case 8: {
          HeroBaseId = input.ReadInt32();
          break;
        }
        case 16: {
          UserHeroId = input.ReadInt32();
          break;
        }
        case 26: {
          Content = input.ReadString();
          break;
        }
        case 34: {
          // Appends, so parsing into a reused instance keeps earlier list entries.
          heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
          break;
        }
      }
    }
  }
}
}
