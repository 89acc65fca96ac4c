/*
 * Encodes a request of three int32 fields (an id, a record id and an operation value) in the
 * protobuf wire format. WriteTo writes each nonzero field with a one-byte tag, and CalculateSize
 * adds the same tag and varint lengths. MergeFrom overwrites fields as their tags arrive and skips
 * unknown ones. An all-zero instance encodes as zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ReqHeroRecommendOperationOne : pb::IMessage
{
  private static readonly pb::MessageParser<ReqHeroRecommendOperationOne> _parser = new pb::MessageParser<ReqHeroRecommendOperationOne>(() => new ReqHeroRecommendOperationOne());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqHeroRecommendOperationOne> Parser { get { return _parser; } }

  public const int HeroBaseIdFieldNumber = 1;
  private int heroBaseId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeroBaseId {
    get { return heroBaseId_; }
    set {
      heroBaseId_ = value;
    }
  }

  public const int RecordIDFieldNumber = 2;
  private int recordID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RecordID {
    get { return recordID_; }
    set {
      recordID_ = value;
    }
  }

  public const int MyOperationFieldNumber = 3;
  private int myOperation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MyOperation {
    get { return myOperation_; }
    set {
      myOperation_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields go out in number order 1, 2, 3. MergeFrom does not depend on that order.
    if (HeroBaseId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(HeroBaseId);
    }
    if (RecordID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(RecordID);
    }
    if (MyOperation != 0) {
      // Tag 24 is field 3, varint. The same MyOperation value is field 5 (tag 40) in
      // RecommendRecord, so field numbers do not carry over between these messages.
      output.WriteRawTag(24);
      output.WriteInt32(MyOperation);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (HeroBaseId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
    }
    if (RecordID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
    }
    if (MyOperation != 0) {
      // Negative values are sign-extended to ten varint bytes. For example, MyOperation = -1 adds
      // 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyOperation);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Skipping keeps the loop moving past fields this class does not define; their data is
          // discarded.
          input.SkipLastField();
          break;
        case 8: {
          HeroBaseId = input.ReadInt32();
          break;
        }
        case 16: {
          RecordID = input.ReadInt32();
          break;
        }
        case 24: {
          MyOperation = input.ReadInt32();
          break;
        }
      }
    }
  }
}
}
