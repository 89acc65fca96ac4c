/*
 * Protobuf response with an optional status message and six repeated fields: a list of hero
 * messages and five integer lists, numbered 2 to 7. Each list has a static codec that fixes its
 * tag, and WriteTo, CalculateSize and MergeFrom all use that codec, which keeps the computed size
 * consistent with the bytes written. The integer lists are written packed and can be read packed
 * or unpacked. Reading appends to the lists and merges into the status object, so a reused
 * instance keeps its earlier contents unless cleared.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResUseFortressItem : pb::IMessage {
    /// <summary>
    /// All six lists are readonly and created with the instance, so they are never null. Callers
    /// change them only through the getters.
    /// </summary>
    private readonly pbc::RepeatedField<ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<ReplayFortressHeroInfo>();
    private readonly pbc::RepeatedField<int> currentUsedPotionIDList_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> itemList_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> params_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> relicList_ = new pbc::RepeatedField<int>();

    private static readonly pb::MessageParser<ResUseFortressItem> _parser = new pb::MessageParser<ResUseFortressItem>(() => new ResUseFortressItem());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2. Each hero message is written as its own tag-and-length
    /// record.
    /// </summary>
    private static readonly pb::FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(18, ReplayFortressHeroInfo.Parser);
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, which selects the packed encoding for field 3.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_currentUsedPotionIDList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Tags 34, 42, 50 and 58 follow the same rule, selecting packed encoding for fields 4 to 7.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemList_codec
        = pb::FieldCodec.ForInt32(34);
    private static readonly pb::FieldCodec<int> _repeated_params_codec
        = pb::FieldCodec.ForInt32(42);
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(50);
    private static readonly pb::FieldCodec<int> _repeated_relicList_codec
        = pb::FieldCodec.ForInt32(58);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResUseFortressItem> Parser { get { return _parser; } }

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

    /// <summary>Field number for the "HeroList" field.</summary>
    public const int HeroListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<ReplayFortressHeroInfo> HeroList {
      get { return heroList_; }
    }

    /// <summary>Field number for the "CurrentUsedPotionIDList" field.</summary>
    public const int CurrentUsedPotionIDListFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> CurrentUsedPotionIDList {
      get { return currentUsedPotionIDList_; }
    }

    /// <summary>Field number for the "ItemList" field.</summary>
    public const int ItemListFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> ItemList {
      get { return itemList_; }
    }

    /// <summary>Field number for the "Params" field.</summary>
    public const int ParamsFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> Params {
      get { return params_; }
    }

    /// <summary>Field number for the "OverGridList" field.</summary>
    public const int OverGridListFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    /// <summary>Field number for the "RelicList" field.</summary>
    public const int RelicListFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> RelicList {
      get { return relicList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status message is written only when it is set, as tag 10 followed by a length prefix
      // and its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Lists go out in field-number order, and each empty list contributes nothing.
      heroList_.WriteTo(output, _repeated_heroList_codec);
      currentUsedPotionIDList_.WriteTo(output, _repeated_currentUsedPotionIDList_codec);
      // With ItemList [2, 9], this writes tag 34, length 2, 2 and 9, which is 4 bytes.
      itemList_.WriteTo(output, _repeated_itemList_codec);
      params_.WriteTo(output, _repeated_params_codec);
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      relicList_.WriteTo(output, _repeated_relicList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // The leading 1 counts the tag byte. ComputeMessageSize adds the nested length prefix to the
      // nested byte count.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each list's codec supplies the sizes of its tag, its length prefix and its elements,
      // matching what WriteTo emits for that list.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      size += currentUsedPotionIDList_.CalculateSize(_repeated_currentUsedPotionIDList_codec);
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += params_.CalculateSize(_repeated_params_codec);
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      size += relicList_.CalculateSize(_repeated_relicList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. Unknown tags go to SkipLastField and are not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The status object is created lazily, and a repeated field 1 merges into the existing
            // instance.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 record is parsed by the parser of ReplayFortressHeroInfo and appended.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          // The even tag is the packed block (wire type 2) and the tag just below it is a single
          // varint (wire type 0) for the same field. This pattern repeats for fields 3 to 7.
          case 26:
          case 24: {
            currentUsedPotionIDList_.AddEntriesFrom(input, _repeated_currentUsedPotionIDList_codec);
            break;
          }
          case 34:
          case 32: {
            // Values are appended, so a packed block and later single values for field 4 all end
            // up in one list.
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          case 42:
          case 40: {
            // Field 5 uses tag 42 for a packed block and tag 40 for a single varint.
            params_.AddEntriesFrom(input, _repeated_params_codec);
            break;
          }
          case 50:
          case 48: {
            // Field 6 uses tag 50 for a packed block and tag 48 for a single varint.
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          // Field 7 uses tag 58 for a packed block and tag 56 for a single varint.
          case 58:
          case 56: {
            relicList_.AddEntriesFrom(input, _repeated_relicList_codec);
            break;
          }
        }
      }
    }

  }
}
