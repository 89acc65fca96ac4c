/*
 * Defines a request message that carries a user identifier string and an integer commodity id,
 * encoded in the Google.Protobuf binary format. WriteTo writes the fields in field-number order
 * and leaves out default values. CalculateSize predicts exactly how many bytes WriteTo will
 * produce. MergeFrom reads tags until the stream ends and overwrites the scalar fields. The static
 * Parser creates a fresh instance for each parse and fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqPurchaseCommonGood : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseCommonGood> _parser = new pb::MessageParser<ReqPurchaseCommonGood>(() => new ReqPurchaseCommonGood());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqPurchaseCommonGood> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // A null assignment throws ArgumentNullException, so userId_ is never null and the Length
        // checks in WriteTo and CalculateSize cannot fail.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CommodityId" field.</summary>
    public const int CommodityIdFieldNumber = 2;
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
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited). An empty
        // string is not written, because proto3 treats it as the default.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (CommodityId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CommodityId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // The 1 is the single tag byte. For "abc" this adds 1 + (1 length byte + 3 bytes) = 5, and
        // a CommodityId of 5 adds 2 more, for a total of 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (CommodityId != 0) {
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
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            CommodityId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
