/*
 * Encodes a reply holding a nested ReqStatus, an int32 id and a repeated list of RecommendRecord
 * messages in the protobuf wire format. It matches the next-page reply without the page number,
 * which moves the list from field 4 to field 3. WriteTo and CalculateSize skip a null status and a
 * zero id in the same way. MergeFrom merges into a lazily created status and appends decoded
 * records.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ResHeroRecommendPageData : pb::IMessage
{
  private static readonly pb::MessageParser<ResHeroRecommendPageData> _parser = new pb::MessageParser<ResHeroRecommendPageData>(() => new ResHeroRecommendPageData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResHeroRecommendPageData> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int HeroBaseIdFieldNumber = 2;
  private int heroBaseId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroBaseId {
    get { return heroBaseId_; }
    set {
      heroBaseId_ = value;
    }
  }

  public const int RecordListFieldNumber = 3;
  /// <summary>
  /// 26 is (3 &lt;&lt; 3) | 2. The list is field 3 here but field 4 in the next-page reply, so code
  /// copied between the two must change both this tag and the case label.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.RecommendRecord> _repeated_recordList_codec
      = pb::FieldCodec.ForMessage(26, global::Gamelogic.RecommendRecord.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.RecommendRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.RecommendRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.RecommendRecord> RecordList {
    get { return recordList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // The status is written only when set; a null status produces no bytes.
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (HeroBaseId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(HeroBaseId);
    }
    // Writes tag 26, a length, then the record body for each entry.
    recordList_.WriteTo(output, _repeated_recordList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // The size of the nested status includes its length prefix.
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (HeroBaseId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
    }
    size += recordList_.CalculateSize(_repeated_recordList_codec);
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
          // Reuses an existing status object, merging any repeated tag 10 into it.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          HeroBaseId = input.ReadInt32();
          break;
        }
        case 26: {
          // Each call decodes one record with RecommendRecord.Parser and appends it to the list.
          recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
          break;
        }
      }
    }
  }
}
}
