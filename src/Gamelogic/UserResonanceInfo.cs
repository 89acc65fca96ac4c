/*
 * Holds a target level, a target rank and a list of hero ids as a protobuf message. Level and rank
 * are varints written only when they are non-zero. The list is written last in packed form, and
 * MergeFrom reads it in either packed or unpacked encoding.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class UserResonanceInfo : pb::IMessage {
    private static readonly pb::MessageParser<UserResonanceInfo> _parser = new pb::MessageParser<UserResonanceInfo>(() => { return new UserResonanceInfo(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserResonanceInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonancedTargetLevel {
      get { return resonancedTargetLevel_; }
      set {
        resonancedTargetLevel_ = value;
      }
    }
    public const int ResonancedTargetLevelFieldNumber = 1;
    private int resonancedTargetLevel_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonancedTargetRank {
      get { return resonancedTargetRank_; }
      set {
        resonancedTargetRank_ = value;
      }
    }
    public const int ResonancedTargetRankFieldNumber = 2;
    private int resonancedTargetRank_;

    public const int ResonanceHeroUserIDListFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_resonanceHeroUserIDList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> resonanceHeroUserIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ResonanceHeroUserIDList {
      get { return resonanceHeroUserIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResonancedTargetLevel != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ResonancedTargetLevel);
      }
      if (ResonancedTargetRank != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ResonancedTargetRank);
      }
      // An empty list writes nothing; for example, ids 1, 2 and 300 become tag 26, length 4, then
      // one byte each for 1 and 2 and two bytes for 300.
      resonanceHeroUserIDList_.WriteTo(output, _repeated_resonanceHeroUserIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ResonancedTargetLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonancedTargetLevel);
      }
      if (ResonancedTargetRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonancedTargetRank);
      }
      // In that example the list costs 1 + 1 + 4 = 6 bytes; a negative id adds ten bytes to the
      // packed run.
      size += resonanceHeroUserIDList_.CalculateSize(_repeated_resonanceHeroUserIDList_codec);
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
          case 8: {
            ResonancedTargetLevel = input.ReadInt32();
            break;
          }
          case 16: {
            ResonancedTargetRank = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 as a single unpacked varint; accepting it alongside 26 lets either
          // encoding of the list be read, and AddEntriesFrom handles each form according to the
          // tag.
          case 24:
          case 26: {
            // Entries are appended in input order, so several records for field 3 join into one
            // list.
            resonanceHeroUserIDList_.AddEntriesFrom(input, _repeated_resonanceHeroUserIDList_codec);
            break;
          }
        }
      }
    }
  }
}
#endregion
