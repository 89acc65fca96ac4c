/*
 * Encodes and decodes a reply with five fields: a nested ReqStatus, a hero id, a new artifact id,
 * a double gold amount and a nested GoodData change item. The numeric fields are left out when
 * zero and the two nested messages when null, and CalculateSize sums exactly the bytes WriteTo
 * emits. MergeFrom dispatches on the full tag value, so each field number is recognized only with
 * its expected wire type; anything else is skipped.
 */
namespace Gamelogic {
  public sealed class ResArtifactExchange : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ResArtifactExchange> _parser = new Google.Protobuf.MessageParser<ResArtifactExchange>(() => new ResArtifactExchange());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    public const int NewArtifactIDFieldNumber = 3;
    private int newArtifactID_;
    public const int GoldFieldNumber = 4;
    /// <summary>
    /// Gold is a double and goes on the wire as fixed 8-byte data instead of as a varint.
    /// </summary>
    private double gold_;
    public const int ChangeItemFieldNumber = 5;
    /// <summary>
    /// A null change item means field 5 is absent. MergeFrom creates one only when the tag appears.
    /// </summary>
    private global::Gamelogic.GoodData changeItem_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResArtifactExchange> Parser { get { return _parser; } }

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
    public int NewArtifactID {
      get { return newArtifactID_; }
      set {
        newArtifactID_ = value;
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
      // Fields are written in field-number order, 1 through 5. A reader that loops over tags does
      // not depend on this order.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      if (NewArtifactID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(NewArtifactID);
      }
      // Both 0.0 and -0.0 compare equal to 0D, so either sign of zero is omitted. NaN is not equal
      // to 0 and is written.
      if (Gold != 0D) {
        // Tag 33 is (4 << 3) | 1, field 4 with wire type 1, which is 64-bit fixed.
        output.WriteRawTag(33);
        output.WriteDouble(Gold);
      }
      if (changeItem_ != null) {
        // Tag 42 is (5 << 3) | 2, a length-delimited nested message.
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
      if (NewArtifactID != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NewArtifactID);
      }
      if (Gold != 0D) {
        // A double is always 8 bytes plus its 1 tag byte, so gold adds 9 bytes whatever its value,
        // whether 0.5 or 1e12.
        size += 1 + 8;
      }
      if (changeItem_ != null) {
        // ComputeMessageSize includes the length varint, so an empty GoodData adds 1 + 1 = 2
        // bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChangeItem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A ReqStatus that already exists is kept and merged into, so repeated field-1 data
            // accumulates.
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
            NewArtifactID = input.ReadInt32();
            break;
          }
          case 33: {
            // Only tag 33 reaches this case. Field 4 sent with any other wire type produces a
            // different tag and falls to the skip branch.
            Gold = input.ReadDouble();
            break;
          }
          case 42: {
            // The change item is allocated on first sight and merged into on any later occurrence
            // of tag 42.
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
