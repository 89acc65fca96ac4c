/*
 * Defines a response message with a status, an integer store type, a commodity, a cost item record
 * and a purchased good, serialized with Google.Protobuf. Four fields are sub-messages, each
 * present when its reference is non-null. The store type is a scalar that is left out when zero.
 * WriteTo, CalculateSize and MergeFrom walk fields 1 to 5 in the same order. A change to one field
 * must be made in all three, or the computed size will no longer equal the bytes written.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResPurchaseOtherGood : pb::IMessage {
    private static readonly pb::MessageParser<ResPurchaseOtherGood> _parser = new pb::MessageParser<ResPurchaseOtherGood>(() => new ResPurchaseOtherGood());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResPurchaseOtherGood> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "StoreType" field.</summary>
    public const int StoreTypeFieldNumber = 2;
    private int storeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int StoreType {
      get { return storeType_; }
      set {
        // This is a plain int with no range check, so any value, including a negative one, is
        // accepted and encoded.
        storeType_ = value;
      }
    }

    /// <summary>Field number for the "Commodity" field.</summary>
    public const int CommodityFieldNumber = 3;
    private global::Gamelogic.Commodity commodity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.Commodity Commodity {
      get { return commodity_; }
      set {
        commodity_ = value;
      }
    }

    /// <summary>Field number for the "CostItemData" field.</summary>
    public const int CostItemDataFieldNumber = 4;
    private global::Gamelogic.GoodData costItemData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.GoodData CostItemData {
      get { return costItemData_; }
      set {
        // The field is typed as GoodData, and null means absent.
        costItemData_ = value;
      }
    }

    /// <summary>Field number for the "PurchasedGood" field.</summary>
    public const int PurchasedGoodFieldNumber = 5;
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
      if (StoreType != 0) {
        // Tag 16 is field 2 as a varint, the only scalar in this message.
        output.WriteRawTag(16);
        output.WriteInt32(StoreType);
      }
      if (commodity_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Commodity);
      }
      if (costItemData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(CostItemData);
      }
      if (purchasedGood_ != null) {
        // Tag 42 is field 5 shifted left three bits (40) plus wire type 2.
        output.WriteRawTag(42);
        output.WriteMessage(PurchasedGood);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (StoreType != 0) {
        // A StoreType of 1 adds 2 bytes. A StoreType of -1 adds 11, because negative int32 values
        // are sign-extended to ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StoreType);
      }
      if (commodity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodity);
      }
      if (costItemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostItemData);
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
            // Unknown tags are skipped and lost. A scalar field sent length-delimited would also
            // land here, because its tag differs.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            StoreType = input.ReadInt32();
            break;
          }
          case 26: {
            // The instance is created only when missing, so repeated occurrences of field 3 merge
            // into one Commodity.
            if (commodity_ == null) {
              commodity_ = new global::Gamelogic.Commodity();
            }
            input.ReadMessage(commodity_);
            break;
          }
          case 34: {
            // An existing CostItemData is merged into, so values from the stream overlay any that
            // were already set.
            if (costItemData_ == null) {
              costItemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(costItemData_);
            break;
          }
          case 42: {
            if (purchasedGood_ == null) {
              purchasedGood_ = new global::Gamelogic.PurchasedGood();
            }
            input.ReadMessage(purchasedGood_);
            break;
          }
        }
      }
    }

  }

}
