/*
 * Carries a request to exchange a stage box: a user id string, a box id and an amount, moved to
 * and from the protobuf wire format. All three fields are scalars. WriteTo writes each one only
 * when it is non-empty or non-zero, and CalculateSize adds up the same bytes. In MergeFrom, the
 * last value read for a tag wins.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///闯关奖励兑换
  /// </summary>
  public sealed class ReqStageSpBoxConvert : pb::IMessage {
    private string userId_ = "";
    /// <summary>
    /// UserIdFieldNumber 1
    /// </summary>
    public const int UserIdFieldNumber = 1;
    [DebuggerNonUserCode]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws here, so UserId.Length in WriteTo and CalculateSize never meets a null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int boxId_;
    /// <summary>
    /// BoxIdFieldNumber 2
    /// </summary>
    public const int BoxIdFieldNumber = 2;
    [DebuggerNonUserCode]
    public int BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    private int amount_;
    /// <summary>
    /// AmountFieldNumber 3
    /// </summary>
    public const int AmountFieldNumber = 3;
    [DebuggerNonUserCode]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ReqStageSpBoxConvert> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (BoxId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BoxId);
      }
      if (Amount != 0) {
        // Tag 24 is (3 << 3) | 0, which is field 3 as a varint. An Amount of 0 is not sent at all,
        // so a reader cannot tell it from an unset amount.
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (BoxId != 0) {
        // A BoxId of 5 adds 1 + 1 = 2; a value of 20000 needs a three-byte varint and adds 4.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxId);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped. A message with extra fields still parses, and those fields
            // are dropped.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            BoxId = input.ReadInt32();
            break;
          }
          case 24: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ReqStageSpBoxConvert> _parser = new pb::MessageParser<ReqStageSpBoxConvert>(() => new ReqStageSpBoxConvert());
  }

}
