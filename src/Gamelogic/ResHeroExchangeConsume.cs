/*
 * Wraps two nested messages, a ReqStatus as field 1 and a GoodData called Consume as field 2, for
 * protobuf encoding. Both are optional references: null means WriteTo and CalculateSize omit the
 * field. MergeFrom creates each one only when its tag appears. Size and write logic must agree,
 * since each nested length prefix comes from that message's own CalculateSize.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResHeroExchangeConsume : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroExchangeConsume> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int ConsumeFieldNumber = 2;
    /// <summary>
    /// The setter accepts null, which removes field 2 from the output.
    /// </summary>
    private global::Gamelogic.GoodData consume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData Consume {
      get { return consume_; }
      set {
        consume_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (consume_ != null) {
        // Tag 18 is field 2, length-delimited; the nested GoodData is written behind its size
        // prefix.
        output.WriteRawTag(18);
        output.WriteMessage(Consume);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (consume_ != null) {
        // Adds a tag byte, the nested size and that size's varint. A GoodData whose own size is 0
        // still adds 1 + 1 = 2, because only null, not emptiness, suppresses the field.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Consume);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // A second tag 18 merges into the existing object instead of replacing it.
            if (consume_ == null) {
              consume_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(consume_);
            break;
          }
        }
      }
    }

    public ResHeroExchangeConsume() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ResHeroExchangeConsume> _parser = new pb::MessageParser<ResHeroExchangeConsume>(() => new ResHeroExchangeConsume());
    #endregion

  }

  #endregion

}
