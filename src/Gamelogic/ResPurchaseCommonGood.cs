/*
 * Defines a response message made up of four optional sub-messages: a status, a commodity, user
 * money data and a purchased good, encoded with Google.Protobuf. Each field is present exactly
 * when its backing reference is non-null. WriteTo, CalculateSize and MergeFrom all handle fields 1
 * to 4 in order. When reading, a sub-message that is absent is created on demand and then filled
 * from the stream.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResPurchaseCommonGood : pb::IMessage {
    private static readonly pb::MessageParser<ResPurchaseCommonGood> _parser = new pb::MessageParser<ResPurchaseCommonGood>(() => new ResPurchaseCommonGood());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResPurchaseCommonGood> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // The setters accept null, which marks the field as absent so it is left out of the
        // output.
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "Commodity" field.</summary>
    public const int CommodityFieldNumber = 2;
    private global::Gamelogic.Commodity commodity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.Commodity Commodity {
      get { return commodity_; }
      set {
        commodity_ = value;
      }
    }

    /// <summary>Field number for the "UserMoneyData" field.</summary>
    public const int UserMoneyDataFieldNumber = 3;
    private global::Gamelogic.UserMoneyData userMoneyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.UserMoneyData UserMoneyData {
      get { return userMoneyData_; }
      set {
        userMoneyData_ = value;
      }
    }

    /// <summary>Field number for the "PurchasedGood" field.</summary>
    public const int PurchasedGoodFieldNumber = 4;
    private global::Gamelogic.PurchasedGood purchasedGood_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.PurchasedGood PurchasedGood {
      get { return purchasedGood_; }
      set {
        purchasedGood_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (commodity_ != null) {
        // Tag 18 is field 2 with wire type 2. A sub-message is written as a varint length followed
        // by its own bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Commodity);
      }
      if (userMoneyData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(UserMoneyData);
      }
      if (purchasedGood_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PurchasedGood);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize returns the nested size plus its length prefix. A 200-byte nested
        // message needs a two-byte length, so it adds 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (commodity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodity);
      }
      if (userMoneyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserMoneyData);
      }
      if (purchasedGood_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PurchasedGood);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10, 18, 26 and 34 are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // The instance is created only when null. A field repeated in the input is therefore
            // merged into the earlier one, and an instance set before MergeFrom is updated in
            // place.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (commodity_ == null) {
              commodity_ = new global::Gamelogic.Commodity();
            }
            input.ReadMessage(commodity_);
            break;
          }
          case 26: {
            if (userMoneyData_ == null) {
              userMoneyData_ = new global::Gamelogic.UserMoneyData();
            }
            input.ReadMessage(userMoneyData_);
            break;
          }
          case 34: {
            if (purchasedGood_ == null) {
              purchasedGood_ = new global::Gamelogic.PurchasedGood();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes.
            input.ReadMessage(purchasedGood_);
            break;
          }
        }
      }
    }

  }

}
