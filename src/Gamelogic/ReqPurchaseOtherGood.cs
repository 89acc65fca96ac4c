/*
 * Defines a request message with a user identifier, a store type and a commodity id, encoded with
 * Google.Protobuf. WriteTo and CalculateSize walk the fields in the same order and skip the same
 * default values. Any added field must be handled in both, or the reported size will no longer
 * match the bytes written. MergeFrom reads tags until ReadTag returns 0 at the end of the input.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqPurchaseOtherGood : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseOtherGood> _parser = new pb::MessageParser<ReqPurchaseOtherGood>(() => new ReqPurchaseOtherGood());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqPurchaseOtherGood> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StoreType" field.</summary>
    public const int StoreTypeFieldNumber = 2;
    private int storeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int StoreType {
      get { return storeType_; }
      set {
        storeType_ = value;
      }
    }

    /// <summary>Field number for the "CommodityId" field.</summary>
    public const int CommodityIdFieldNumber = 3;
    private int commodityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CommodityId {
      get { return commodityId_; }
      set {
        commodityId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (StoreType != 0) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 as a varint. A StoreType of 0 is not sent and reads back as 0, so on
        // the wire 0 cannot be told apart from absence.
        output.WriteInt32(StoreType);
      }
      if (CommodityId != 0) {
        // Tag 24 is field 3 shifted left three bits, with wire type 0 (varint).
        output.WriteRawTag(24);
        output.WriteInt32(CommodityId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (StoreType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StoreType);
      }
      if (CommodityId != 0) {
        // A negative int32 is encoded as a ten-byte varint. A CommodityId of -1 therefore adds 11
        // bytes here, while 100 adds only 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed are skipped and not kept, so re-serializing drops them. This
            // includes a known field number arriving with another wire type, since that produces a
            // different tag value.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            StoreType = input.ReadInt32();
            break;
          }
          case 24: {
            CommodityId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
