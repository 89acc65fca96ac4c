/*
 * Carries the reply to a payment order and converts it to and from protobuf wire format. The reply
 * holds a nested ReqStatus message plus two string fields, OrderId and ProductId. A null ReqStatus
 * and empty strings are left off the wire, and CalculateSize counts exactly what WriteTo writes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Designer generated code
  #region Messages
  /// <summary>
  ///支付订单响应
  /// </summary>
  public sealed class ResBuyOrder : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyOrder> _parser = new pb::MessageParser<ResBuyOrder>(() => new ResBuyOrder());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResBuyOrder> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "OrderId" field.</summary>
    public const int OrderIdFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null, and the setter below keeps it non-null, which lets WriteTo
    /// and CalculateSize read Length without a null check.
    /// </summary>
    private string orderId_ = "";
    /// <summary>
    ///订单ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderId {
      get { return orderId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so clearing the field means
        // assigning an empty string.
        orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ProductId" field.</summary>
    public const int ProductIdFieldNumber = 3;
    private string productId_ = "";
    /// <summary>
    ///Apple产品ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ProductId {
      get { return productId_; }
      set {
        productId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2). WriteMessage writes
      // the nested message's length, then its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (OrderId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(OrderId);
      }
      if (ProductId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ProductId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (OrderId.Length != 0) {
        // ComputeStringSize covers the UTF-8 byte count and its length prefix. For a 12-character
        // ASCII id that is 1 + 12, so with the tag byte the field adds 14.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
      }
      if (ProductId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductId);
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
            // An existing ReqStatus is kept and the incoming bytes are merged into it rather than
            // replacing it. A new one is made only when none is set.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            OrderId = input.ReadString();
            break;
          }
          case 26: {
            ProductId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
