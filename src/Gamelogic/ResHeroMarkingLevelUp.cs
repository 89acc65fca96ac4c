/*
 * Carries a reply with a nested ReqStatus, a hero id, a new level, a double gold value and a
 * nested GoodData, encoded in protobuf wire format. Each field is written only when it is
 * non-default: zero for the numbers, null for the nested messages. CalculateSize mirrors those
 * tests one for one. On decoding, nested messages are created on first appearance and merged into
 * afterwards, while scalars are simply overwritten by the last value seen.
 */
namespace Gamelogic {
  public sealed class ResHeroMarkingLevelUp : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ResHeroMarkingLevelUp> _parser = new Google.Protobuf.MessageParser<ResHeroMarkingLevelUp>(() => new ResHeroMarkingLevelUp());
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null until assigned or decoded. Null means field 1 is not serialized.
    /// </summary>
    private ReqStatus reqStatus_;
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    public const int NewLevelFieldNumber = 3;
    /// <summary>
    /// New level is field 3, sent as a varint int32.
    /// </summary>
    private int newLevel_;
    public const int GoldFieldNumber = 4;
    private double gold_;
    public const int ChangeItemFieldNumber = 5;
    private global::Gamelogic.GoodData changeItem_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResHeroMarkingLevelUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewLevel {
      get { return newLevel_; }
      set {
        newLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData ChangeItem {
      get { return changeItem_; }
      set {
        changeItem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2. The status is written whenever the reference is set, even if all
      // of its own fields are default.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      // Tag 24 is (3 << 3) | 0. For example, level 12 becomes the 2 bytes 24, 12. A level of 0 is
      // omitted.
      if (NewLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(NewLevel);
      }
      // Zero gold, including negative zero, is skipped. Any other value, NaN included, is written.
      if (Gold != 0D) {
        // Tag 33 is (4 << 3) | 1, wire type 1 for a 64-bit fixed value.
        output.WriteRawTag(33);
        output.WriteDouble(Gold);
      }
      if (changeItem_ != null) {
        // Tag 42 is (5 << 3) | 2, a length-delimited GoodData.
        output.WriteRawTag(42);
        output.WriteMessage(ChangeItem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      if (NewLevel != 0) {
        // Levels 0 to 127 fit in one varint byte. A level of 200 needs two, so the field costs 3
        // bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NewLevel);
      }
      if (Gold != 0D) {
        // A double always takes 8 bytes plus 1 tag byte.
        size += 1 + 8;
      }
      if (changeItem_ != null) {
        // An empty GoodData still counts 2 bytes, 1 for the tag and 1 for the zero length.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChangeItem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop reads tags until ReadTag returns 0 at the end of the stream.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Tags not listed, including a known field number with a different wire type, are
            // skipped and lost.
            input.SkipLastField();
            break;
          case 10: {
            // The status object is created only when absent. Later field-1 data merges into it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            UserHeroId = input.ReadInt32();
            break;
          }
          case 24: {
            // If field 3 repeats, the final value replaces earlier ones.
            NewLevel = input.ReadInt32();
            break;
          }
          case 33: {
            Gold = input.ReadDouble();
            break;
          }
          case 42: {
            // The change item is allocated once and reused for every tag 42 in the input.
            if (changeItem_ == null) {
              changeItem_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(changeItem_);
            break;
          }
        }
      }
    }
  }
}
