/*
 * Carries a lineup request made of a list of HeroTeamPos messages and a pet id, encoded to and
 * decoded from the protobuf wire format. The list property has no setter and is filled through the
 * list's own methods. MergeFrom appends to that list, so merging two payloads into one instance
 * concatenates their entries instead of replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 设置出战阵容
  /// </summary>
  public sealed class ReqSetFortressFighters : pb::IMessage {
    private static readonly pb::MessageParser<ReqSetFortressFighters> _parser = new pb::MessageParser<ReqSetFortressFighters>(() => new ReqSetFortressFighters());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSetFortressFighters> Parser { get { return _parser; } }

    /// <summary>Field number for the "teamPosDataList" field.</summary>
    public const int TeamPosDataListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 as a length-delimited message. WriteTo, CalculateSize and MergeFrom all go
    /// through this codec, so each HeroTeamPos element gets its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.HeroTeamPos> _repeated_teamPosDataList_codec
        = pb::FieldCodec.ForMessage<global::Gamelogic.HeroTeamPos>(10, global::Gamelogic.HeroTeamPos.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.HeroTeamPos> teamPosDataList_ = new pbc::RepeatedField<global::Gamelogic.HeroTeamPos>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.HeroTeamPos> TeamPosDataList {
      get { return teamPosDataList_; }
    }

    /// <summary>Field number for the "petId" field.</summary>
    public const int PetIdFieldNumber = 2;
    private int petId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing; otherwise the elements are written in list order.
      teamPosDataList_.WriteTo(output, _repeated_teamPosDataList_codec);
      // Zero is the default and is omitted. A negative PetId still goes out as a ten-byte varint,
      // which is what ComputeInt32Size counts for it.
      if (PetId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += teamPosDataList_.CalculateSize(_repeated_teamPosDataList_codec);
      if (PetId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
            // Each tag-10 occurrence appends one parsed element, keeping wire order.
            teamPosDataList_.AddEntriesFrom(input, _repeated_teamPosDataList_codec);
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
