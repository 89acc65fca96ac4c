/*
 * Protobuf response that pairs an optional nested egg-opening result (field 1) with a list of
 * integer ids (field 2). WriteTo and CalculateSize leave out the nested message when it is null
 * and the list when it is empty. MergeFrom merges into the nested message and appends to the list,
 * and it accepts the list in packed or unpacked form.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResTeachOpenEgg : pb::IMessage {
    /// <summary>
    /// Readonly and never null. Callers fill it through the LearntList getter.
    /// </summary>
    private readonly pbc::RepeatedField<int> learntList_ = new pbc::RepeatedField<int>();

    private static readonly pb::MessageParser<ResTeachOpenEgg> _parser = new pb::MessageParser<ResTeachOpenEgg>(() => new ResTeachOpenEgg());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the whole list is written as one length-prefixed
    /// packed block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_learntList_codec
        = pb::FieldCodec.ForInt32(18);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResTeachOpenEgg> Parser { get { return _parser; } }

    /// <summary>Field number for the "ResOpenEgg" field.</summary>
    public const int ResOpenEggFieldNumber = 1;
    private ResOpenEgg resOpenEgg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResOpenEgg ResOpenEgg {
      get { return resOpenEgg_; }
      set {
        resOpenEgg_ = value;
      }
    }

    /// <summary>Field number for the "LearntList" field.</summary>
    public const int LearntListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> LearntList {
      get { return learntList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The nested message is written only when it is set, as tag 10 followed by a length prefix
      // and its bytes.
      if (resOpenEgg_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ResOpenEgg);
      }
      // An empty list writes nothing. The list [5, 6] writes tag 18, length 2, 5 and 6, which is 4
      // bytes.
      learntList_.WriteTo(output, _repeated_learntList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (resOpenEgg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResOpenEgg);
      }
      size += learntList_.CalculateSize(_repeated_learntList_codec);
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
            // The object is created on first sight of field 1, and later occurrences merge into
            // it.
            if (resOpenEgg_ == null) {
              resOpenEgg_ = new ResOpenEgg();
            }
            input.ReadMessage(resOpenEgg_);
            break;
          }
          // Case 18 reads a packed block and case 16 reads one unpacked varint. Both append to the
          // same list.
          case 18:
          case 16: {
            learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
            break;
          }
        }
      }
    }

  }
}
