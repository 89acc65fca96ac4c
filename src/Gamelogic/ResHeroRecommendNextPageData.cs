/*
 * Encodes a reply holding a nested ReqStatus, an int32 id, a page number and a repeated list of
 * RecommendRecord messages. WriteTo writes the nested status when it is non-null, the scalars when
 * they are nonzero, then each record as a length-prefixed sub-message. CalculateSize mirrors that
 * order and those conditions. MergeFrom creates the status on first sight, merges into it
 * afterwards, and decodes each record through RecommendRecord.Parser, appending it to the list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ResHeroRecommendNextPageData : pb::IMessage
{
  private static readonly pb::MessageParser<ResHeroRecommendNextPageData> _parser = new pb::MessageParser<ResHeroRecommendNextPageData>(() => new ResHeroRecommendNextPageData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResHeroRecommendNextPageData> Parser { get { return _parser; } }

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

  public const int CurPageFieldNumber = 3;
  private int curPage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CurPage {
    get { return curPage_; }
    set {
      curPage_ = value;
    }
  }

  public const int RecordListFieldNumber = 4;
  /// <summary>
  /// 34 is (4 &lt;&lt; 3) | 2, the list's field number with the length-delimited type. It matches
  /// case 34 below.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.RecommendRecord> _repeated_recordList_codec
      = pb::FieldCodec.ForMessage(34, global::Gamelogic.RecommendRecord.Parser);
  /// <summary>
  /// Readonly, so every page decoded into this instance lands in the same list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.RecommendRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.RecommendRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.RecommendRecord> RecordList {
    get { return recordList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (HeroBaseId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(HeroBaseId);
    }
    if (CurPage != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(CurPage);
    }
    // Each record is written as tag 34, its CalculateSize as the length, then its own WriteTo
    // output, so those two RecommendRecord methods must agree.
    recordList_.WriteTo(output, _repeated_recordList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (HeroBaseId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
    }
    if (CurPage != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurPage);
    }
    // Sums tag, length prefix and body for every record; an empty list adds 0.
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
          // Created lazily so that absence stays null; later occurrences merge into this object.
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
        case 24: {
          // Page 0 never appears on the wire, and parsing leaves it at 0.
          CurPage = input.ReadInt32();
          break;
        }
        case 34: {
          // Appends, so reusing an instance for a second reply keeps the first reply's records
          // unless the list is cleared.
          recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
          break;
        }
      }
    }
  }
}
}
