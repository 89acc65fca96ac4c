/*
 * Defines a response message holding a status sub-message, two lists of store records and refresh
 * remainders, and an integer discount, in the Google.Protobuf format. Each list has a static
 * FieldCodec that holds the element tag and parser. The same codec is used to write, size and read
 * its list, which keeps the three in step. Sub-messages are written only when non-null and lists
 * only when non-empty. MergeFrom appends to the lists and merges into an existing status rather
 * than replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResGetStoreData : pb::IMessage {
    /// <summary>
    /// The list is readonly and exposed only through a getter, so it is never null and callers fill
    /// or clear it in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.StoreData> storeDataList_ = new pbc::RepeatedField<global::Gamelogic.StoreData>();
    private readonly pbc::RepeatedField<global::Gamelogic.RefreshRemainder> commonRefreshRemainder_ = new pbc::RepeatedField<global::Gamelogic.RefreshRemainder>();
    private static readonly pb::MessageParser<ResGetStoreData> _parser = new pb::MessageParser<ResGetStoreData>(() => new ResGetStoreData());
    /// <summary>
    /// Tag 18 is field 2, length-delimited. Message lists are not packed, so every element is
    /// written with its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.StoreData> _repeated_storeDataList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.StoreData.Parser);
    /// <summary>
    /// Tag 26 is field 3, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RefreshRemainder> _repeated_commonRefreshRemainder_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.RefreshRemainder.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGetStoreData> Parser { get { return _parser; } }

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

    /// <summary>Field number for the "StoreDataList" field.</summary>
    public const int StoreDataListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.StoreData> StoreDataList {
      get { return storeDataList_; }
    }

    /// <summary>Field number for the "CommonRefreshRemainder" field.</summary>
    public const int CommonRefreshRemainderFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.RefreshRemainder> CommonRefreshRemainder {
      get { return commonRefreshRemainder_; }
    }

    /// <summary>Field number for the "CommonDiscount" field.</summary>
    public const int CommonDiscountFieldNumber = 4;
    private int commonDiscount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CommonDiscount {
      get { return commonDiscount_; }
      set {
        commonDiscount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Presence is tested by null, not by contents. An assigned but empty ReqStatus still writes
      // tag 10 and a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes no bytes. Both lists go out between fields 1 and 4 to keep
      // field-number order.
      storeDataList_.WriteTo(output, _repeated_storeDataList_codec);
      commonRefreshRemainder_.WriteTo(output, _repeated_commonRefreshRemainder_codec);
      if (CommonDiscount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CommonDiscount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize includes the length prefix, so an empty ReqStatus counts as 1 + 1 = 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += storeDataList_.CalculateSize(_repeated_storeDataList_codec);
      size += commonRefreshRemainder_.CalculateSize(_repeated_commonRefreshRemainder_codec);
      if (CommonDiscount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonDiscount);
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
            // A second occurrence of field 1 merges into the existing instance, combining its
            // fields with those already read.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 occurrence adds one element. The list grows across repeated MergeFrom
            // calls instead of being replaced.
            storeDataList_.AddEntriesFrom(input, _repeated_storeDataList_codec);
            break;
          }
          case 26: {
            commonRefreshRemainder_.AddEntriesFrom(input, _repeated_commonRefreshRemainder_codec);
            break;
          }
          case 32: {
            CommonDiscount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
