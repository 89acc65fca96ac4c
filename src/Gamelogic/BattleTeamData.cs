/*
 * Holds one battle team setup as a protobuf message: two lists of HeroTeamPos entries, a pet id
 * and a team type. WriteTo emits the lists and then the two integers in field-number order, and
 * CalculateSize must report exactly the bytes WriteTo emits. MergeFrom reads tags until the input
 * ends and routes each one to its field. Zero integers and empty lists are not written, so they
 * read back as their defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class BattleTeamData : pb::IMessage {
    /// <summary>
    /// The shared Parser builds a fresh instance through this factory for each parse and then fills
    /// it via MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<BattleTeamData> _parser = new pb::MessageParser<BattleTeamData>(() => { return new BattleTeamData(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BattleTeamData> Parser { get { return _parser; } }

    public const int HeroTeamPosListFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Gamelogic.HeroTeamPos> _repeated_heroTeamPosList_codec
        = pb::FieldCodec.ForMessage(10, global::Gamelogic.HeroTeamPos.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.HeroTeamPos> heroTeamPosList_ = new pbc::RepeatedField<global::Gamelogic.HeroTeamPos>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.HeroTeamPos> HeroTeamPosList {
      get { return heroTeamPosList_; }
    }

    public const int HeroSkillPosListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.HeroTeamPos> _repeated_heroSkillPosList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.HeroTeamPos.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.HeroTeamPos> heroSkillPosList_ = new pbc::RepeatedField<global::Gamelogic.HeroTeamPos>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.HeroTeamPos> HeroSkillPosList {
      get { return heroSkillPosList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
      }
    }
    public const int PetIdFieldNumber = 3;
    private int petId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamType {
      get { return teamType_; }
      set {
        teamType_ = value;
      }
    }
    public const int TeamTypeFieldNumber = 4;
    private int teamType_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      heroTeamPosList_.WriteTo(output, _repeated_heroTeamPosList_codec);
      heroSkillPosList_.WriteTo(output, _repeated_heroSkillPosList_codec);
      if (PetId != 0) {
        // Tag 24 is field 3 as a varint (3 << 3 | 0), and tag 32 below is field 4 the same way.
        output.WriteRawTag(24);
        output.WriteInt32(PetId);
      }
      if (TeamType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TeamType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += heroTeamPosList_.CalculateSize(_repeated_heroTeamPosList_codec);
      size += heroSkillPosList_.CalculateSize(_repeated_heroSkillPosList_codec);
      if (PetId != 0) {
        // One tag byte plus the varint length: a PetId of 300 needs two varint bytes, giving 3,
        // while a negative value takes ten varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TeamType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped rather than failing the parse, and so is a known field number
          // that arrives with another wire type.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Entries are appended, so merging into a non-empty message extends the list instead
            // of replacing it.
            heroTeamPosList_.AddEntriesFrom(input, _repeated_heroTeamPosList_codec);
            break;
          }
          case 18: {
            heroSkillPosList_.AddEntriesFrom(input, _repeated_heroSkillPosList_codec);
            break;
          }
          case 24: {
            // If this tag appears more than once, the last value read wins.
            PetId = input.ReadInt32();
            break;
          }
          case 32: {
            TeamType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion
