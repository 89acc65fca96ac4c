/*
 * Encodes one team as a list of ReplayUserHeroInfo fighters plus an optional ReplayUserPetInfo in
 * protobuf wire format. The fighter list goes through its static codec, while the pet is written
 * only when set and is created on demand during reading. WriteTo and CalculateSize walk the same
 * fields in the same order, so the computed size matches the emitted bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 基于Hero改良后的战斗英雄队伍
  /// </summary>
  public sealed class AdvArenaTeam : pb::IMessage {
    private static readonly pb::MessageParser<AdvArenaTeam> _parser = new pb::MessageParser<AdvArenaTeam>(() => new AdvArenaTeam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdvArenaTeam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<ReplayUserHeroInfo> FighterList {
      get { return fighterList_; }
    }

    /// <summary>Field number for the "FighterList" field.</summary>
    public const int FighterListFieldNumber = 1;
    /// <summary>
    /// Readonly and created with the object, so it is never null; an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> fighterList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    /// <summary>
    /// Tag 10 is field 1 with wire type 2; every fighter is written as its own tag, length and
    /// body.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_fighterList_codec
        = pb::FieldCodec.ForMessage(10, global::Gamelogic.ReplayUserHeroInfo.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplayUserPetInfo PetInfo {
      get { return petInfo_; }
      set {
        // The setter stores the caller's instance as given, so later changes to that instance show
        // up when this team is serialized; null removes the pet.
        petInfo_ = value;
      }
    }

    /// <summary>Field number for the "PetInfo" field.</summary>
    public const int PetInfoFieldNumber = 2;
    private global::Gamelogic.ReplayUserPetInfo petInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      fighterList_.WriteTo(output, _repeated_fighterList_codec);
      // The pet is field 2, length-delimited: (2 << 3) | 2 = 18.
      if (petInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(PetInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += fighterList_.CalculateSize(_repeated_fighterList_codec);
      if (petInfo_ != null) {
        // One tag byte plus the pet's length prefix and body, mirroring the write above.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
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
            fighterList_.AddEntriesFrom(input, _repeated_fighterList_codec);
            break;
          }
          case 18: {
            // Created only when a pet record appears, so a team read without one keeps PetInfo
            // null. Any further tag-18 records merge into the same pet.
            if (petInfo_ == null) {
              petInfo_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(petInfo_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
