/*
 * Holds a status message, two lists (ReplayUserHeroInfo entries and TechRecord entries) and an
 * optional ReplayUserPetInfo message, and converts them to and from protobuf wire bytes. WriteTo
 * emits fields 1 to 4 in order, skipping a null status or pet and writing nothing for an empty
 * list. CalculateSize sums the same pieces. MergeFrom reads tags until the input ends, appending
 * list elements and merging into the two single messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResGetPersonalBattleCurTeamData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetPersonalBattleCurTeamData> _parser = new pb::MessageParser<ResGetPersonalBattleCurTeamData>(() => new ResGetPersonalBattleCurTeamData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetPersonalBattleCurTeamData> Parser { get { return _parser; } }

    public ResGetPersonalBattleCurTeamData() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "heroInfo" field.</summary>
    public const int HeroInfoFieldNumber = 2;
    /// <summary>
    /// Tag 18 marks field 2 as length-prefixed; the codec pairs it with the element Parser used
    /// when reading and writing the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_heroInfo_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    /// <summary>
    /// Readonly with no setter: callers change the list in place, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> heroInfo_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> HeroInfo {
      get { return heroInfo_; }
    }

    /// <summary>Field number for the "myTechList" field.</summary>
    public const int MyTechListFieldNumber = 3;
    /// <summary>
    /// Tag 26, (field 3 &lt;&lt; 3) | 2, does the same for the TechRecord list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_myTechList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> myTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> MyTechList {
      get { return myTechList_; }
    }

    /// <summary>Field number for the "pet" field.</summary>
    public const int PetFieldNumber = 4;
    private global::Gamelogic.ReplayUserPetInfo pet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo Pet {
      get { return pet_; }
      set {
        pet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Lists are written before the pet so output stays in field-number order; each element
      // becomes its own tag plus length-prefixed bytes.
      heroInfo_.WriteTo(output, _repeated_heroInfo_codec);
      myTechList_.WriteTo(output, _repeated_myTechList_codec);
      if (pet_ != null) {
        // Tag 34 is (field 4 << 3) | wire type 2, followed by the pet's length and bytes.
        output.WriteRawTag(34);
        output.WriteMessage(Pet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Two heroes of 10 bytes each add 2 × (1 tag + 1 length + 10) = 24 bytes.
      size += heroInfo_.CalculateSize(_repeated_heroInfo_codec);
      size += myTechList_.CalculateSize(_repeated_myTechList_codec);
      if (pet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pet);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Other tags are skipped and not retained.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends one hero per tag-18 occurrence, keeping elements already in the list.
            heroInfo_.AddEntriesFrom(input, _repeated_heroInfo_codec);
            break;
          }
          case 26: {
            myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
            break;
          }
          case 34: {
            // The pet is created on first sight; a repeated field 4 merges into that same instance
            // rather than replacing it.
            if (pet_ == null) {
              pet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(pet_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
