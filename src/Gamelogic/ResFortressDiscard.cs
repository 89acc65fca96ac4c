/*
 * Protobuf response with an optional nested status message (field 1) and a list of integers (field
 * 2). The list is written in packed form but can be read back in packed or unpacked form.
 * MergeFrom appends to the list and merges into the existing status object, so reusing an instance
 * accumulates data unless it is cleared first.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResFortressDiscard : pb::IMessage {
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list's contents and never
    /// replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<int> itemList_ = new pbc::RepeatedField<int>();

    private static readonly pb::MessageParser<ResFortressDiscard> _parser = new pb::MessageParser<ResFortressDiscard>(() => new ResFortressDiscard());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the list is written as one length-prefixed block of
    /// varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemList_codec
        = pb::FieldCodec.ForInt32(18);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResFortressDiscard> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "ItemList" field.</summary>
    public const int ItemListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> ItemList {
      get { return itemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status field is written only when it has been set. An empty status object still
      // produces tag 10 and a zero length byte.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing. The list [1, 300] writes tag 18, length 3, then 1 and the
      // two bytes of 300, which is 5 bytes in all.
      itemList_.WriteTo(output, _repeated_itemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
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
            // A second occurrence of field 1 is merged into the same object instead of replacing
            // it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Case 18 reads a packed block and case 16 reads one unpacked varint, so both encodings
          // end up appended to the same list.
          case 18:
          case 16: {
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
        }
      }
    }

  }
}
