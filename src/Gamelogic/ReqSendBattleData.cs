/*
 * Holds one battle data request as a protobuf message: a user id, a random seed, two hero lists,
 * two tech record lists and two optional pet messages. Each of these sits under its own field
 * number. WriteTo and CalculateSize visit the fields in the same order and skip the same default
 * values, so the reported size matches the bytes written. MergeFrom reads tags until the input
 * ends and sends each one to its field: lists are appended to, pet messages are merged into
 * existing instances, and unknown tags are skipped.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
  #region Messages
  public sealed class ReqSendBattleData : pb::IMessage {
    /// <summary>
    /// The four list fields are readonly and created here, so they are never null; callers fill
    /// them through the getters, and MergeFrom adds to whatever they already hold.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> aHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> bHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> aTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> bTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh instance, so parsed results never share
    /// lists or pets.
    /// </summary>
    private static readonly pb::MessageParser<ReqSendBattleData> _parser = new pb::MessageParser<ReqSendBattleData>(() => new ReqSendBattleData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSendBattleData> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private long userId_;
    public const int AHeroListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), so each hero is its own
    /// length-delimited record; 26, 42 and 50 follow the same rule for fields 3, 5 and 6.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_aHeroList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    public const int BHeroListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_bHeroList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    public const int RandSeedFieldNumber = 4;
    private int randSeed_;
    public const int ATechListFieldNumber = 5;
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_aTechList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.TechRecord.Parser);
    public const int BTechListFieldNumber = 6;
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_bTechList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.TechRecord.Parser);
    /// <summary>
    /// Fields 9 and 10 give tags 74 and 82; MergeFrom skips any field number not handled here.
    /// </summary>
    public const int APetFieldNumber = 9;
    private global::Gamelogic.ReplayUserPetInfo aPet_;
    public const int BPetFieldNumber = 10;
    private global::Gamelogic.ReplayUserPetInfo bPet_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> AHeroList {
      get { return aHeroList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> BHeroList {
      get { return bHeroList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> ATechList {
      get { return aTechList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> BTechList {
      get { return bTechList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo APet {
      get { return aPet_; }
      set {
        aPet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo BPet {
      get { return bPet_; }
      set {
        bPet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero id is not written at all, so a reader cannot tell zero from absent and gets 0
      // either way.
      if (UserId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserId);
      }
      // An empty list writes nothing; otherwise every entry gets its own tag and length prefix.
      aHeroList_.WriteTo(output, _repeated_aHeroList_codec);
      bHeroList_.WriteTo(output, _repeated_bHeroList_codec);
      if (RandSeed != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RandSeed);
      }
      aTechList_.WriteTo(output, _repeated_aTechList_codec);
      bTechList_.WriteTo(output, _repeated_bTechList_codec);
      // A null pet is left out, so setting APet to null is how a caller omits it.
      if (aPet_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(APet);
      }
      if (bPet_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(BPet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0L) {
        // The leading 1 is the one-byte tag, since every tag here is below 128; for example,
        // UserId = 300 needs a two-byte varint, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
      }
      size += aHeroList_.CalculateSize(_repeated_aHeroList_codec);
      size += bHeroList_.CalculateSize(_repeated_bHeroList_codec);
      if (RandSeed != 0) {
        // Negative int32 values are sign-extended to 64-bit varints, so RandSeed = -1 costs 1 + 10
        // = 11 bytes, matching what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      size += aTechList_.CalculateSize(_repeated_aTechList_codec);
      size += bTechList_.CalculateSize(_repeated_bTechList_codec);
      if (aPet_ != null) {
        // ComputeMessageSize already includes the nested length prefix, so only the tag byte is
        // added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(APet);
      }
      if (bPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BPet);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop, so several concatenated encodings
      // merge into one message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped rather than failing the parse, and so is a known field
            // number arriving with a different wire type.
            input.SkipLastField();
            break;
          case 8: {
            // Scalars are overwritten, so if a field appears twice the last value wins.
            UserId = input.ReadInt64();
            break;
          }
          case 18: {
            // Entries are appended, not replaced, so merging into a used instance keeps its
            // earlier heroes.
            aHeroList_.AddEntriesFrom(input, _repeated_aHeroList_codec);
            break;
          }
          case 26: {
            bHeroList_.AddEntriesFrom(input, _repeated_bHeroList_codec);
            break;
          }
          case 32: {
            RandSeed = input.ReadInt32();
            break;
          }
          case 42: {
            aTechList_.AddEntriesFrom(input, _repeated_aTechList_codec);
            break;
          }
          case 50: {
            bTechList_.AddEntriesFrom(input, _repeated_bTechList_codec);
            break;
          }
          case 74: {
            // An existing pet is merged into rather than replaced, so its earlier fields survive
            // unless the input sets them again.
            if (aPet_ == null) {
              aPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(aPet_);
            break;
          }
          case 82: {
            if (bPet_ == null) {
              bPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(bPet_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
