/*
 * Holds three integers, a card level, a card type and a total experience value, as a protobuf
 * message of varint fields 1 to 3. WriteTo emits them in that order and only when they are
 * non-zero, and CalculateSize sums the same terms. MergeFrom overwrites the matching field for
 * each tag it reads until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class VipCardType : pb::IMessage {
    private static readonly pb::MessageParser<VipCardType> _parser = new pb::MessageParser<VipCardType>(() => { return new VipCardType(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VipCardType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardLevel {
      get { return cardLevel_; }
      set {
        cardLevel_ = value;
      }
    }
    public const int CardLevelFieldNumber = 1;
    private int cardLevel_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardType {
      get { return cardType_; }
      set {
        cardType_ = value;
      }
    }
    public const int CardTypeFieldNumber = 2;
    private int cardType_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AllExp {
      get { return allExp_; }
      set {
        allExp_ = value;
      }
    }
    public const int AllExpFieldNumber = 3;
    private int allExp_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CardLevel != 0) {
        // Tags 8, 16 and 24 are fields 1, 2 and 3, each shifted left three bits with wire type 0.
        output.WriteRawTag(8);
        output.WriteInt32(CardLevel);
      }
      if (CardType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CardType);
      }
      if (AllExp != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AllExp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CardLevel != 0) {
        // For example, level 3, type 0 and exp 1000 give 2 + 0 + 3 = 5 bytes, because 1000 needs a
        // two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardLevel);
      }
      if (CardType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardType);
      }
      if (AllExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllExp);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped, and a field sent with a different wire type also ends up
            // here and is ignored.
            input.SkipLastField();
            break;
          case 8: {
            CardLevel = input.ReadInt32();
            break;
          }
          case 16: {
            CardType = input.ReadInt32();
            break;
          }
          case 24: {
            // If a field repeats in the input, the last value read wins.
            AllExp = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion
