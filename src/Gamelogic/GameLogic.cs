/*
 * Plain data records that read and write the Protocol Buffers binary wire format through
 * Google.Protobuf. Each record holds int and bool scalars, packed int lists and, in two of them,
 * lists of nested messages (TeamPosData, PetTalentData). A static Parser builds an empty instance
 * and MergeFrom fills it tag by tag. WriteTo emits the non-default fields in ascending
 * field-number order, and CalculateSize must predict WriteTo's byte count exactly, because the
 * library uses it to length-prefix messages nested in lists. The static parsers and codecs are
 * shared by every instance, while instance fields are mutable and have no locking.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using st = global::System.IO;
using sy = global::System;
namespace Gamelogic {
  /// <summary>
  /// Thirteen fields numbered 1 to 13, mixing int and bool scalars, two packed int lists and one
  /// list of nested TeamPosData messages.
  /// </summary>
  public sealed class UserHeroInfo : pb::IMessage {
    /// <summary>
    /// Shared by every caller. Its factory builds an empty instance for MergeFrom to fill, so a
    /// parsed message starts with all scalars at 0 or false and all lists empty.
    /// </summary>
    private static readonly pb::MessageParser<UserHeroInfo> _parser = new pb::MessageParser<UserHeroInfo>(() => new UserHeroInfo());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserHeroInfo> Parser { get { return _parser; } }

    public UserHeroInfo() {
    }

    /// <summary>
    /// Each wire tag below is this field number shifted left three bits plus a wire type, so field
    /// 1 with varint type 0 gives tag 8.
    /// </summary>
    public const int UserHeroIDFieldNumber = 1;
    /// <summary>
    /// The setter accepts 0, but WriteTo never writes 0, so a receiver cannot tell an explicit 0
    /// from an unset field.
    /// </summary>
    private int userHeroID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    public const int HeroBaseIDFieldNumber = 2;
    private int heroBaseID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseID {
      get { return heroBaseID_; }
      set {
        heroBaseID_ = value;
      }
    }
  
    public const int LevelFieldNumber = 3;
    private int level_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public const int RankFieldNumber = 4;
    private int rank_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    public const int WearUserEquipIDListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (length-delimited), so the list is written packed: one
    /// tag, a byte-length varint, then each value as a varint. For [1, 300] that is 0x2A, 0x03,
    /// 0x01, 0xAC 0x02, five bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_wearUserEquipIDList_codec
        = pb::FieldCodec.ForInt32(42);
    /// <summary>
    /// The list is readonly and has only a getter, so callers edit it in place instead of replacing
    /// it, and MergeFrom appends to this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<int> wearUserEquipIDList_ = new pbc::RepeatedField<int>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> WearUserEquipIDList {
      get { return wearUserEquipIDList_; }
    }
  
    public const int TraitListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6, length-delimited, so this list is also written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_traitList_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> traitList_ = new pbc::RepeatedField<int>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> TraitList {
      get { return traitList_; }
    }

    /// <summary>
    /// Field 7 is a varint, so its tag is 56.
    /// </summary>
    public const int BackTraitDataFieldNumber = 7;
    private int backTraitData_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int BackTraitData {
      get { return backTraitData_; }
      set {
        backTraitData_ = value;
      }
    }
  
    /// <summary>
    /// Field 8 is a varint bool, tag 64. WriteTo writes it only when it is true.
    /// </summary>
    public const int IsInKingTaskFieldNumber = 8;
    private bool isInKingTask_ = default(bool);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInKingTask {
      get { return isInKingTask_; }
      set {
        isInKingTask_ = value;
      }
    }

    public const int IsLockFieldNumber = 9;
    private bool isLock_ = default(bool);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLock {
      get { return isLock_; }
      set {
        isLock_ = value;
      }
    }
  
    public const int ArtifactIDFieldNumber = 10;
    private int artifactID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int ArtifactID {
      get { return artifactID_; }
      set {
        artifactID_ = value;
      }
    }

    public const int TeamPosDataListFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11, length-delimited. Each element gets its own tag, then a length taken
    /// from that element's CalculateSize, then its bytes, because messages cannot be packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TeamPosData> _repeated_teamPosDataList_codec
        = pb::FieldCodec.ForMessage(90, global::Gamelogic.TeamPosData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TeamPosData> teamPosDataList_ = new pbc::RepeatedField<global::Gamelogic.TeamPosData>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TeamPosData> TeamPosDataList {
      get { return teamPosDataList_; }
    }
  
    public const int TargetSuitFieldNumber = 12;
    private int targetSuit_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetSuit {
      get { return targetSuit_; }
      set {
        targetSuit_ = value;
      }
    }

    public const int MarkingLevelFieldNumber = 13;
    private int markingLevel_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int MarkingLevel {
      get { return markingLevel_; }
      set {
        markingLevel_ = value;
      }
    }
  
    /// <summary>
    /// Scalars at 0 or false and empty lists are skipped. WriteRawTag emits the tag as a single
    /// precomputed byte. Every branch here has a twin in CalculateSize, and the two must change
    /// together, or the length prefixes of nested messages will be wrong.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Example: a UserHeroID of 300 writes 0x08, then the varint 0xAC 0x02.
      if (UserHeroID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroID);
      }
      if (HeroBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseID);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
      if (Rank != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Rank);
      }
      // An empty repeated field writes nothing, so it needs no zero check. The call sits between
      // fields 4 and 7 to keep the ascending field order.
      wearUserEquipIDList_.WriteTo(output, _repeated_wearUserEquipIDList_codec);
      traitList_.WriteTo(output, _repeated_traitList_codec);
      if (BackTraitData != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(BackTraitData);
      }
      // A bool is written as a single varint byte, 0x01 for true.
      if (IsInKingTask != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsInKingTask);
      }
      if (IsLock != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsLock);
      }
      if (ArtifactID != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(ArtifactID);
      }
      // Each TeamPosData element is serialized by the codec, which calls that element's
      // CalculateSize and WriteTo.
      teamPosDataList_.WriteTo(output, _repeated_teamPosDataList_codec);
      if (TargetSuit != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(TargetSuit);
      }
      if (MarkingLevel != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(MarkingLevel);
      }
    }

    /// <summary>
    /// Returns exactly the number of bytes WriteTo produces. Each scalar costs one tag byte, since
    /// every tag here is below 128, plus its varint length. A value of 300 gives 1 + 2 = 3, while a
    /// negative int such as -1 is sign-extended to 10 bytes, giving 11.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseID);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      // For a non-empty packed list the codec's size covers the tag, the length varint and the
      // values. An empty list adds 0.
      size += wearUserEquipIDList_.CalculateSize(_repeated_wearUserEquipIDList_codec);
      size += traitList_.CalculateSize(_repeated_traitList_codec);
      if (BackTraitData != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BackTraitData);
      }
      if (IsInKingTask != false) {
        // A true bool is always one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsLock != false) {
        size += 1 + 1;
      }
      if (ArtifactID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ArtifactID);
      }
      // For message lists the codec's size includes, per element, the tag, the length varint and
      // the element's own CalculateSize.
      size += teamPosDataList_.CalculateSize(_repeated_teamPosDataList_codec);
      if (TargetSuit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetSuit);
      }
      if (MarkingLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MarkingLevel);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which happens at the end of input or at the end of the
    /// enclosing length-limited segment when this message is nested. Scalars overwrite, so the last
    /// occurrence of a field wins. Lists append, so merging the same bytes twice into one instance
    /// duplicates the entries.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored, so serializing this instance again drops
          // them. This includes a known field number arriving with an unexpected wire type.
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 16: {
            HeroBaseID = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
          case 32: {
            Rank = input.ReadInt32();
            break;
          }
          // Tag 42 is the packed form and 40 the unpacked varint form of field 5. Both are
          // accepted: AddEntriesFrom reads either a whole packed run or a single value.
          case 42:
          case 40: {
            wearUserEquipIDList_.AddEntriesFrom(input, _repeated_wearUserEquipIDList_codec);
            break;
          }
          // The same two forms are accepted for field 6: tag 50 packed and tag 48 as a single
          // varint.
          case 50:
          case 48: {
            traitList_.AddEntriesFrom(input, _repeated_traitList_codec);
            break;
          }
          case 56: {
            BackTraitData = input.ReadInt32();
            break;
          }
          case 64: {
            IsInKingTask = input.ReadBool();
            break;
          }
          case 72: {
            IsLock = input.ReadBool();
            break;
          }
          case 80: {
            ArtifactID = input.ReadInt32();
            break;
          }
          // Only the length-delimited tag is accepted here. Each occurrence parses one TeamPosData
          // through its Parser and appends it.
          case 90: {
            teamPosDataList_.AddEntriesFrom(input, _repeated_teamPosDataList_codec);
            break;
          }
          case 96: {
            TargetSuit = input.ReadInt32();
            break;
          }
          case 104: {
            MarkingLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Three int fields numbered 1 to 3. Instances are the elements of UserPetInfo.TalentList, so
  /// this CalculateSize supplies the length prefix written before each element there.
  /// </summary>
  public sealed class PetTalentData : pb::IMessage {
    private static readonly pb::MessageParser<PetTalentData> _parser = new pb::MessageParser<PetTalentData>(() => new PetTalentData());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PetTalentData> Parser { get { return _parser; } }

    public PetTalentData() {
    }

    public const int SelfTalentIdFieldNumber = 1;
    private int selfTalentId_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int SelfTalentId {
      get { return selfTalentId_; }
      set {
        selfTalentId_ = value;
      }
    }

    public const int TalentBaseIdFieldNumber = 2;
    private int talentBaseId_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int TalentBaseId {
      get { return talentBaseId_; }
      set {
        talentBaseId_ = value;
      }
    }
  
    public const int LevelFieldNumber = 3;
    private int level_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
  
    /// <summary>
    /// Any field at 0 is omitted, so an all-zero instance writes no bytes, and its list entry in
    /// UserPetInfo is just tag 50 followed by length 0.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SelfTalentId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SelfTalentId);
      }
      if (TalentBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentBaseId);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
    }

    /// <summary>
    /// Must mirror WriteTo. All tags are one byte, so each non-zero field adds 1 plus its varint
    /// length.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SelfTalentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelfTalentId);
      }
      if (TalentBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentBaseId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    /// <summary>
    /// When this message is nested, the stream is limited to the element's length prefix, so
    /// ReadTag returns 0 at the end of the element rather than at the end of the outer message.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SelfTalentId = input.ReadInt32();
            break;
          }
          case 16: {
            TalentBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two int fields, 1 and 2, both varints with tags 8 and 16.
  /// </summary>
  public sealed class PetAttackData : pb::IMessage {
    private static readonly pb::MessageParser<PetAttackData> _parser = new pb::MessageParser<PetAttackData>(() => new PetAttackData());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PetAttackData> Parser { get { return _parser; } }

    public PetAttackData() {
    }

    public const int TeamTypeFieldNumber = 1;
    private int teamType_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamType {
      get { return teamType_; }
      set {
        teamType_ = value;
      }
    }

    public const int AttackPetIdFieldNumber = 2;
    private int attackPetId_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackPetId {
      get { return attackPetId_; }
      set {
        attackPetId_ = value;
      }
    }
  
    /// <summary>
    /// Omits zero values, so an instance with both fields at 0 serializes to zero bytes.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TeamType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TeamType);
      }
      if (AttackPetId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AttackPetId);
      }
    }

    /// <summary>
    /// With TeamType 1 and AttackPetId 300 this returns (1 + 1) + (1 + 2) = 5.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TeamType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamType);
      }
      if (AttackPetId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttackPetId);
      }
      return size;
    }

    /// <summary>
    /// Unmatched tags are skipped. A repeated tag overwrites the earlier value.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TeamType = input.ReadInt32();
            break;
          }
          case 16: {
            AttackPetId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Uses field numbers 2, 3, 5 and 6 only. Tags for fields 1 or 4 reach the default branch of
  /// MergeFrom and are skipped.
  /// </summary>
  public sealed class UserPetInfo : pb::IMessage {
    private static readonly pb::MessageParser<UserPetInfo> _parser = new pb::MessageParser<UserPetInfo>(() => new UserPetInfo());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserPetInfo> Parser { get { return _parser; } }

    public UserPetInfo() {
    }
  
    /// <summary>
    /// Field 2 is a varint, so its tag is 16.
    /// </summary>
    public const int PetBaseIdFieldNumber = 2;
    private int petBaseId_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int PetBaseId {
      get { return petBaseId_; }
      set {
        petBaseId_ = value;
      }
    }
  
    public const int StarFieldNumber = 3;
    private int star_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Star {
      get { return star_; }
      set {
        star_ = value;
      }
    }
  
    public const int HaloLevelListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited, so this int list is written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_haloLevelList_codec
        = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> haloLevelList_ = new pbc::RepeatedField<int>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> HaloLevelList {
      get { return haloLevelList_; }
    }
  
    public const int TalentListFieldNumber = 6;
    private static readonly pb::FieldCodec<global::Gamelogic.PetTalentData> _repeated_talentList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.PetTalentData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.PetTalentData> talentList_ = new pbc::RepeatedField<global::Gamelogic.PetTalentData>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PetTalentData> TalentList {
      get { return talentList_; }
    }
  
    /// <summary>
    /// Writes fields 2, 3, 5 and 6 in that order and skips zero scalars and empty lists.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PetBaseId);
      }
      if (Star != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Star);
      }
      // The halo list comes before the talents to keep the ascending field-number order.
      haloLevelList_.WriteTo(output, _repeated_haloLevelList_codec);
      talentList_.WriteTo(output, _repeated_talentList_codec);
    }

    /// <summary>
    /// Must match WriteTo byte for byte. The talent list's share includes each element's tag,
    /// length varint and PetTalentData.CalculateSize.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PetBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetBaseId);
      }
      if (Star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Star);
      }
      size += haloLevelList_.CalculateSize(_repeated_haloLevelList_codec);
      size += talentList_.CalculateSize(_repeated_talentList_codec);
      return size;
    }

    /// <summary>
    /// Scalars overwrite and both lists append, so merging into an instance that already holds
    /// entries extends its lists.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 16: {
            PetBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            Star = input.ReadInt32();
            break;
          }
          // Accepts both packed (42) and unpacked (40) encodings of field 5.
          case 42:
          case 40: {
            haloLevelList_.AddEntriesFrom(input, _repeated_haloLevelList_codec);
            break;
          }
          // This field holds messages, so only tag 50 is valid. Unlike the int list at field 6 in
          // UserHeroInfo, a tag 48 here goes to default and is skipped.
          case 50: {
            talentList_.AddEntriesFrom(input, _repeated_talentList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Fields 1 to 5: three ints, a bool at field 4 (tag 32) and a packed int list at field 5.
  /// </summary>
  public sealed class EquipUserData : pb::IMessage {
    private static readonly pb::MessageParser<EquipUserData> _parser = new pb::MessageParser<EquipUserData>(() => new EquipUserData());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipUserData> Parser { get { return _parser; } }

    public EquipUserData() {
    }

    public const int UserEquipIDFieldNumber = 1;
    private int userEquipID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipID {
      get { return userEquipID_; }
      set {
        userEquipID_ = value;
      }
    }

    public const int EquipBaseIDFieldNumber = 2;
    private int equipBaseID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int EquipBaseID {
      get { return equipBaseID_; }
      set {
        equipBaseID_ = value;
      }
    }
  
    public const int LevelFieldNumber = 3;
    private int level_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
  
    /// <summary>
    /// The same property name as in UserHeroInfo, but this one is field 4, so its tag is 32 rather
    /// than 72.
    /// </summary>
    public const int IsLockFieldNumber = 4;
    private bool isLock_ = default(bool);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLock {
      get { return isLock_; }
      set {
        isLock_ = value;
      }
    }
  
    public const int ExtraAttriTypeListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited, so the list is written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_extraAttriTypeList_codec
        = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> extraAttriTypeList_ = new pbc::RepeatedField<int>();
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ExtraAttriTypeList {
      get { return extraAttriTypeList_; }
    }
  
    /// <summary>
    /// Writes the four scalars in field order when they are non-default, then the list.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserEquipID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserEquipID);
      }
      if (EquipBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(EquipBaseID);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
      // Only true is written, as tag 32 followed by the byte 0x01.
      if (IsLock != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsLock);
      }
      extraAttriTypeList_.WriteTo(output, _repeated_extraAttriTypeList_codec);
    }

    /// <summary>
    /// Mirrors WriteTo. A true IsLock adds 2 and a non-empty list adds its tag, length varint and
    /// values.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserEquipID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipID);
      }
      if (EquipBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipBaseID);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      // A true bool always costs one tag byte plus one value byte.
      if (IsLock != false) {
        size += 1 + 1;
      }
      size += extraAttriTypeList_.CalculateSize(_repeated_extraAttriTypeList_codec);
      return size;
    }

    /// <summary>
    /// Scalars overwrite earlier values, and list entries accumulate across merges.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserEquipID = input.ReadInt32();
            break;
          }
          case 16: {
            EquipBaseID = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
          case 32: {
            IsLock = input.ReadBool();
            break;
          }
          // Accepts both the packed (42) and the single-varint (40) encoding of field 5.
          case 42:
          case 40: {
            extraAttriTypeList_.AddEntriesFrom(input, _repeated_extraAttriTypeList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Three int fields, 1 to 3, each a varint with tags 8, 16 and 24.
  /// </summary>
  public sealed class GoodData : pb::IMessage {
    private static readonly pb::MessageParser<GoodData> _parser = new pb::MessageParser<GoodData>(() => new GoodData());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GoodData> Parser { get { return _parser; } }

    public GoodData() {
    }

    public const int TypeFieldNumber = 1;
    private int type_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }
  
    public const int TypeDetailIDFieldNumber = 2;
    private int typeDetailID_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int TypeDetailID {
      get { return typeDetailID_; }
      set {
        typeDetailID_ = value;
      }
    }
  
    public const int NumFieldNumber = 3;
    private int num_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }
  
    /// <summary>
    /// Zero values are omitted, so a record with Num 0 carries only its Type and TypeDetailID.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (TypeDetailID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TypeDetailID);
      }
      if (Num != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Num);
      }
    }

    /// <summary>
    /// For Type 1, TypeDetailID 0 and Num 300 this returns (1 + 1) + 0 + (1 + 2) = 5.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (TypeDetailID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeDetailID);
      }
      if (Num != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      return size;
    }

    /// <summary>
    /// Tags other than 8, 16 and 24 are skipped. A repeated tag overwrites the earlier value.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            TypeDetailID = input.ReadInt32();
            break;
          }
          case 24: {
            Num = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two int fields, 1 and 2, with tags 8 and 16.
  /// </summary>
  public sealed class UnReceiveSign : pb::IMessage {
    private static readonly pb::MessageParser<UnReceiveSign> _parser = new pb::MessageParser<UnReceiveSign>(() => new UnReceiveSign());
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnReceiveSign> Parser { get { return _parser; } }

    public UnReceiveSign() {
    }

    public const int TypeFieldNumber = 1;
    private int type_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int AmountFieldNumber = 2;
    private int amount_ = default(int);
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }
  
    /// <summary>
    /// Writes Type, then Amount, each only when it is non-zero.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (Amount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Amount);
      }
    }

    /// <summary>
    /// Must stay in step with WriteTo. Each non-zero field adds one tag byte plus its varint
    /// length, and a negative value costs 10 bytes.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    /// <summary>
    /// Reads until the input or the enclosing segment ends. Unmatched tags are skipped, and the
    /// last value read for a field wins.
    /// </summary>
    [sy::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
