/*
 * Defines a response message with a status, a store record, a diamond count, an other-cost record,
 * a discount and a list of refresh remainders, encoded with Google.Protobuf. Sub-message fields
 * count as present when non-null, integers when non-zero and the list when non-empty. WriteTo and
 * CalculateSize handle fields 1 to 6 in the same order with the same conditions. MergeFrom creates
 * sub-messages on demand, overwrites integers and appends list elements. The list's static codec
 * ties it to tag 50 for writing, sizing and reading alike.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResRefreshStore : pb::IMessage {
    /// <summary>
    /// The list is created with the instance and exposed only through a getter, so it is never null
    /// and stays the same object for the message's lifetime.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RefreshRemainder> commonRefreshRemainder_ = new pbc::RepeatedField<global::Gamelogic.RefreshRemainder>();
    private static readonly pb::MessageParser<ResRefreshStore> _parser = new pb::MessageParser<ResRefreshStore>(() => new ResRefreshStore());
    /// <summary>
    /// Tag 50 is field 6 (48) plus wire type 2. Each list element carries its own tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RefreshRemainder> _repeated_commonRefreshRemainder_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.RefreshRemainder.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResRefreshStore> Parser { get { return _parser; } }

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

    /// <summary>Field number for the "StoreData" field.</summary>
    public const int StoreDataFieldNumber = 2;
    private global::Gamelogic.StoreData storeData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.StoreData StoreData {
      get { return storeData_; }
      set {
        storeData_ = value;
      }
    }

    /// <summary>Field number for the "Diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Diamond {
      get { return diamond_; }
      set {
        // There is no range check. On the wire, a Diamond of 0 cannot be told apart from unset.
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "OtherCost" field.</summary>
    public const int OtherCostFieldNumber = 4;
    private global::Gamelogic.GoodData otherCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.GoodData OtherCost {
      get { return otherCost_; }
      set {
        otherCost_ = value;
      }
    }

    /// <summary>Field number for the "CommonDiscount" field.</summary>
    public const int CommonDiscountFieldNumber = 5;
    private int commonDiscount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CommonDiscount {
      get { return commonDiscount_; }
      set {
        commonDiscount_ = value;
      }
    }

    /// <summary>Field number for the "CommonRefreshRemainder" field.</summary>
    public const int CommonRefreshRemainderFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.RefreshRemainder> CommonRefreshRemainder {
      get { return commonRefreshRemainder_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (storeData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(StoreData);
      }
      if (Diamond != 0) {
        // Tag 24 is field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
      if (otherCost_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(OtherCost);
      }
      if (CommonDiscount != 0) {
        // Tag 40 is field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(CommonDiscount);
      }
      // The list is written last to keep field-number order, and an empty list writes nothing.
      commonRefreshRemainder_.WriteTo(output, _repeated_commonRefreshRemainder_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (storeData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StoreData);
      }
      if (Diamond != 0) {
        // A Diamond of 500 takes two varint bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (otherCost_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OtherCost);
      }
      if (CommonDiscount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonDiscount);
      }
      // The codec counts a tag byte and a length prefix for every element, so two empty
      // RefreshRemainder entries add 2 × (1 + 1) = 4.
      size += commonRefreshRemainder_.CalculateSize(_repeated_commonRefreshRemainder_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Creating the instance only when null lets repeated occurrences of field 1 merge
            // rather than replace.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (storeData_ == null) {
              storeData_ = new global::Gamelogic.StoreData();
            }
            input.ReadMessage(storeData_);
            break;
          }
          case 24: {
            // A later Diamond in the same input overwrites the earlier one.
            Diamond = input.ReadInt32();
            break;
          }
          case 34: {
            if (otherCost_ == null) {
              otherCost_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(otherCost_);
            break;
          }
          case 40: {
            CommonDiscount = input.ReadInt32();
            break;
          }
          case 50: {
            // Each tag-50 occurrence appends one element. The list is not cleared first, so
            // merging two inputs concatenates their remainders.
            commonRefreshRemainder_.AddEntriesFrom(input, _repeated_commonRefreshRemainder_codec);
            break;
          }
        }
      }
    }

  }

}
