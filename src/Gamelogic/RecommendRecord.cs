/*
 * Defines one protobuf record holding a sender name, a content string, four int32 values and a
 * repeated list of ShowUserHeroInfo sub-messages. WriteTo writes only non-default fields, in
 * field-number order. CalculateSize counts exactly those bytes, and a parent that length-prefixes
 * this record relies on the two methods skipping the same defaults. MergeFrom reads tags until the
 * input ends, overwriting scalars and appending list entries. The static Parser is what both
 * recommend-page replies use to decode each entry of their record lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class RecommendRecord : pb::IMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty record for MergeFrom to fill.
  /// </summary>
  private static readonly pb::MessageParser<RecommendRecord> _parser = new pb::MessageParser<RecommendRecord>(() => new RecommendRecord());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RecommendRecord> Parser { get { return _parser; } }

  public const int SenderNameFieldNumber = 1;
  private string senderName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SenderName {
    get { return senderName_; }
    set {
      // CheckNotNull throws on null, so SenderName is never null and the Length checks in WriteTo
      // and CalculateSize cannot fail.
      senderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ContentFieldNumber = 2;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Content {
    get { return content_; }
    set {
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ProsFieldNumber = 3;
  private int pros_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pros {
    get { return pros_; }
    set {
      pros_ = value;
    }
  }

  public const int ConsFieldNumber = 4;
  private int cons_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Cons {
    get { return cons_; }
    set {
      cons_ = value;
    }
  }

  public const int MyOperationFieldNumber = 5;
  private int myOperation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MyOperation {
    get { return myOperation_; }
    set {
      myOperation_ = value;
    }
  }

  public const int RecordIDFieldNumber = 6;
  private int recordID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RecordID {
    get { return recordID_; }
    set {
      recordID_ = value;
    }
  }

  public const int HeroListFieldNumber = 7;
  /// <summary>
  /// 58 is (7 &lt;&lt; 3) | 2: field 7 with the length-delimited wire type. It must equal the case
  /// label in MergeFrom, or list entries are skipped as unknown.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroList_codec
      = pb::FieldCodec.ForMessage(58, global::Gamelogic.ShowUserHeroInfo.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so callers fill or clear this one list instead of
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroList {
    get { return heroList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty string is not written, so a default costs no bytes and a reader still sees "" after
    // parsing.
    if (SenderName.Length != 0) {
      // Tag 10 is field 1, length-delimited. WriteString then emits a varint length followed by
      // the UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(SenderName);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Content);
    }
    if (Pros != 0) {
      // Tag 24 is field 3 with the varint wire type; 32, 40 and 48 follow the same pattern for
      // fields 4 to 6.
      output.WriteRawTag(24);
      output.WriteInt32(Pros);
    }
    if (Cons != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Cons);
    }
    if (MyOperation != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(MyOperation);
    }
    if (RecordID != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(RecordID);
    }
    // Writes a tag 58, a length and a body for each element; an empty list writes nothing.
    heroList_.WriteTo(output, _repeated_heroList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SenderName.Length != 0) {
      // The leading 1 is the tag byte, enough for any field number under 16. For "abc",
      // ComputeStringSize gives 1 length byte plus 3, so 5 bytes in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderName);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (Pros != 0) {
      // Example: Pros = 300 needs two varint bytes, so 3 in all. A negative value is sign-extended
      // to ten bytes, giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pros);
    }
    if (Cons != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cons);
    }
    if (MyOperation != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyOperation);
    }
    if (RecordID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
    }
    size += heroList_.CalculateSize(_repeated_heroList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped and their data is not kept, so re-serializing drops
          // them.
          input.SkipLastField();
          break;
        case 10: {
          // Going through the property keeps the not-null rule. If a field appears twice in the
          // input, the last value stays.
          SenderName = input.ReadString();
          break;
        }
        case 18: {
          Content = input.ReadString();
          break;
        }
        case 24: {
          Pros = input.ReadInt32();
          break;
        }
        case 32: {
          Cons = input.ReadInt32();
          break;
        }
        case 40: {
          MyOperation = input.ReadInt32();
          break;
        }
        case 48: {
          RecordID = input.ReadInt32();
          break;
        }
        case 58: {
          // Appends rather than replaces, so merging into a used instance adds to the entries
          // already held.
          heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
          break;
        }
      }
    }
  }
}
}
