/*
 * Serializes the server response for the grand lifetime card page: a status sub-message, a card
 * record sub-message, a packed icon-id list and a reward icon id. WriteTo writes the two
 * sub-messages only when they are non-null, and CalculateSize mirrors it byte for byte. MergeFrom
 * creates a sub-message the first time its tag appears and merges any later occurrences into that
 * same instance.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  // 豪华终身卡 界面信息
  public sealed class ResGrandLifeLongCardPage : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int CardRecordFieldNumber = 2;
    /// <summary>
    /// Stays null until it is assigned or until tag 18 is read.
    /// </summary>
    private GrandMonthCardRecord cardRecord_;

    public const int IconListFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();

    public const int RewardIconFieldNumber = 4;
    private int rewardIcon_;

    public ResGrandLifeLongCardPage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGrandLifeLongCardPage> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResGrandLifeLongCardPage> _parser = new pb::MessageParser<ResGrandLifeLongCardPage>(() => new ResGrandLifeLongCardPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GrandMonthCardRecord CardRecord {
      get { return cardRecord_; }
      set {
        cardRecord_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardIcon {
      get { return rewardIcon_; }
      set {
        rewardIcon_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each sub-message is written as a tag followed by a length prefix and its body, and a null
      // one is skipped entirely.
      if (cardRecord_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CardRecord);
      }
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (RewardIcon != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RewardIcon);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (cardRecord_ != null) {
        // ComputeMessageSize includes the length prefix, so a record whose body is 3 bytes adds 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CardRecord);
      }
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (RewardIcon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardIcon);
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
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Creating the record only when it is null means repeated tag-18 records merge their
            // fields into one object instead of the last one replacing the others.
            if (cardRecord_ == null) {
              cardRecord_ = new GrandMonthCardRecord();
            }
            input.ReadMessage(cardRecord_);
            break;
          }
          // 26 is the packed form and 24, (3<<3)|0, is an unpacked single value.
          case 26:
          case 24: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          // Here tag 32 means field 4, the reward icon. Tags are per message, and in other
          // messages the same number is a different field.
          case 32: {
            RewardIcon = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
