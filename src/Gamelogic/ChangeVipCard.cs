/*
 * Carries one VIP card type sub-message, the card type after a change, in protobuf wire format.
 * WriteTo and CalculateSize test the same condition, so the computed size equals the bytes
 * written. The library's byte-array helpers size a buffer with CalculateSize before calling
 * WriteTo. MergeFrom reads the same layout back. A null card is left out entirely, and the message
 * then encodes to zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 卡片类型返回
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ChangeVipCard : pb::IMessage {

    /// <summary>
    /// One shared parser. Its factory makes a fresh instance for each parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<ChangeVipCard> _parser = new pb::MessageParser<ChangeVipCard>(() => new ChangeVipCard());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChangeVipCard> Parser { get { return _parser; } }

    /// <summary>Field number for the "vip_card" field.</summary>
    public const int VipCardFieldNumber = 1;
    private global::Gamelogic.VipCardType vipCard_;
    /// <summary>
    ///更换后的card类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.VipCardType VipCard {
      get { return vipCard_; }
      set {
        vipCard_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Null means unset. A non-null card whose own fields are all default is still written, as
      // the tag plus a zero length: 2 bytes.
      if (vipCard_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(VipCard);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (vipCard_ != null) {
        // The leading 1 is the one-byte tag 10 (field 1, length-delimited). ComputeMessageSize
        // adds the length prefix to the nested message's size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VipCard);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags are skipped
      // and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second field-1 record merges into the existing card instead of replacing it.
            if (vipCard_ == null) {
              vipCard_ = new global::Gamelogic.VipCardType();
            }
            input.ReadMessage(vipCard_);
            break;
          }
        }
      }
    }
  }
}
#endregion
