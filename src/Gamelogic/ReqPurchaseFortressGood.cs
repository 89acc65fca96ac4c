/*
 * Carries a purchase request made of a user id string and a commodity id integer, and converts it
 * to and from the protobuf wire format. CalculateSize and WriteTo walk the same two fields under
 * the same tests, so a caller that needs a length prefix gets a count that matches the bytes
 * written. MergeFrom reads the fields back by tag.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 购买
  /// </summary>
  public sealed class ReqPurchaseFortressGood : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseFortressGood> _parser = new pb::MessageParser<ReqPurchaseFortressGood>(() => new ReqPurchaseFortressGood());

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPurchaseFortressGood> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // ProtoPreconditions rejects null with an ArgumentNullException, so the Length checks in
        // WriteTo and CalculateSize never see null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "commodityId" field.</summary>
    public const int CommodityIdFieldNumber = 2;
    private int commodityId_;
    /// <summary>
    ///商品类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityId {
      get { return commodityId_; }
      set {
        commodityId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string and a zero id are the wire defaults and are left out, so a message with
      // both at default serializes to zero bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (CommodityId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CommodityId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // This is one tag byte plus the length-prefixed UTF-8 text: for "abc" that is 1 + (1 + 3)
        // = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (CommodityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not know are skipped and dropped, so they are not written back
            // out.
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

  #endregion

}
