/*
 * Defines the protocol buffer messages for a battle replay: each hero's loadout, each side's pet,
 * a replay record that holds both sides' heroes, user names, tech lists and pets, a purchased-good
 * wrapper and a home-page level record. Each class keeps its fields in private backing members and
 * follows the same pattern. CalculateSize predicts the encoded length, WriteTo emits the fields in
 * ascending field-number order, and MergeFrom reads tags until the stream returns 0. A field that
 * holds its default (0, empty string, null sub-message or empty list) is left out when writing, so
 * after a round trip it reads back as that default. Nested messages are encoded and decoded
 * through their own methods, so ReplayData drives ReplayUserHeroInfo and ReplayUserPetInfo. Each
 * class has a static Parser that builds a fresh instance for every parse.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  #region Messages
  /// <summary>
  ///英雄加载
  /// </summary>
  public sealed class ReplayUserHeroInfo : pb::IMessage {

    /// <summary>Field number for the "userHeroID" field.</summary>
    public const int UserHeroIDFieldNumber = 1;
    private int userHeroID_;
    /// <summary>
    ///玩家英雄ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>Field number for the "heroBaseID" field.</summary>
    public const int HeroBaseIDFieldNumber = 2;
    private int heroBaseID_;
    /// <summary>
    ///英雄基础ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseID {
      get { return heroBaseID_; }
      set {
        heroBaseID_ = value;
      }
    }

    /// <summary>Field number for the "traitList" field.</summary>
    public const int TraitListFieldNumber = 3;
    /// <summary>
    /// Codec tag 26 is field 3 with wire type 2 (length-delimited), so the whole list is written
    /// packed: one tag, one byte-length, then each value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_traitList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Readonly and created up front, so TraitList is never null and callers add or clear entries
    /// in place rather than replacing the list; MergeFrom appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<int> traitList_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///战斗特性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> TraitList {
      get { return traitList_; }
    }

    /// <summary>Field number for the "positionId" field.</summary>
    public const int PositionIdFieldNumber = 4;
    private int positionId_;
    /// <summary>
    ///位置信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PositionId {
      get { return positionId_; }
      set {
        positionId_ = value;
      }
    }

    /// <summary>Field number for the "attriData" field.</summary>
    public const int AttriDataFieldNumber = 5;
    /// <summary>
    /// Null until it is assigned or until MergeFrom meets tag 42; while null it is left out of both
    /// WriteTo and CalculateSize.
    /// </summary>
    private global::Gamelogic.ActorAttriInfo attriData_;
    /// <summary>
    ///战斗内属性信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ActorAttriInfo AttriData {
      get { return attriData_; }
      set {
        attriData_ = value;
      }
    }

    /// <summary>Field number for the "rank" field.</summary>
    public const int RankFieldNumber = 6;
    private int rank_;
    /// <summary>
    /// 阶级,连战时候显示用
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 7;
    private int level_;
    /// <summary>
    /// 等级，连战时候显示用
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "equipBaseId" field.</summary>
    public const int EquipBaseIdFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 shifted left three bits (64) plus wire type 2, giving the packed form used
    /// when writing equipBaseId_.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_equipBaseId_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> equipBaseId_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 装备信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> EquipBaseId {
      get { return equipBaseId_; }
    }

    /// <summary>Field number for the "artifactID" field.</summary>
    public const int ArtifactIDFieldNumber = 9;
    private int artifactID_;
    /// <summary>
    ///神器信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ArtifactID {
      get { return artifactID_; }
      set {
        artifactID_ = value;
      }
    }

    /// <summary>Field number for the "skillPosId" field.</summary>
    public const int SkillPosIdFieldNumber = 10;
    private int skillPosId_;
    /// <summary>
    ///技能组信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillPosId {
      get { return skillPosId_; }
      set {
        skillPosId_ = value;
      }
    }

    /// <summary>Field number for the "markingLevel" field.</summary>
    public const int MarkingLevelFieldNumber = 11;
    private int markingLevel_;
    /// <summary>
    ///标记
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MarkingLevel {
      get { return markingLevel_; }
      set {
        markingLevel_ = value;
      }
    }

    /// <summary>
    /// Emits each field as a tag followed by its value and skips any field that holds its default;
    /// CalculateSize has to apply these same checks so the two stay in step.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint); a hero whose UserHeroID is 0 produces no bytes
      // for it and reads back as 0.
      if (UserHeroID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroID);
      }
      if (HeroBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseID);
      }
      // RepeatedField.WriteTo emits nothing for an empty list, so no presence check is needed
      // here, and it keeps the packed layout chosen by the codec.
      traitList_.WriteTo(output, _repeated_traitList_codec);
      if (PositionId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PositionId);
      }
      // Presence is tested on the reference, not on the contents: an AttriData that is set but
      // empty still writes tag 42 followed by a zero length byte.
      if (attriData_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(AttriData);
      }
      if (Rank != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Rank);
      }
      if (Level != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Level);
      }
      // Equipment IDs go out between Level and ArtifactID, which keeps the output in field-number
      // order.
      equipBaseId_.WriteTo(output, _repeated_equipBaseId_codec);
      if (ArtifactID != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ArtifactID);
      }
      if (SkillPosId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(SkillPosId);
      }
      if (MarkingLevel != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(MarkingLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly what WriteTo writes, field for field, because WriteMessage uses this
      // value as the length prefix when the hero is nested inside ReplayData.
      int size = 0;
      if (UserHeroID != 0) {
        // The leading 1 is the tag byte, which is one byte for every field number up to 15. For
        // example, UserHeroID 300 needs a 2-byte varint, so this adds 3; a negative ID is
        // sign-extended to 10 bytes and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseID);
      }
      // The codec counts the tag, the length prefix and all packed varints together; for an empty
      // list it adds 0.
      size += traitList_.CalculateSize(_repeated_traitList_codec);
      if (PositionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionId);
      }
      if (attriData_ != null) {
        // ComputeMessageSize already includes the nested message's length prefix, so only the tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AttriData);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      size += equipBaseId_.CalculateSize(_repeated_equipBaseId_codec);
      if (ArtifactID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ArtifactID);
      }
      if (SkillPosId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillPosId);
      }
      if (MarkingLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MarkingLevel);
      }
      return size;
    }

    /// <summary>
    /// Merges into the current object instead of resetting it, so calling it on a populated
    /// instance keeps earlier values wherever the input is silent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number that arrives with an unexpected wire
            // type, are skipped and their data is dropped, so they are not written back out.
            input.SkipLastField();
            break;
          case 8: {
            // If the same scalar appears more than once, the later occurrence overwrites the
            // earlier one.
            UserHeroID = input.ReadInt32();
            break;
          }
          case 16: {
            HeroBaseID = input.ReadInt32();
            break;
          }
          // Both forms are accepted: 26 is the packed list and 24 is a single unpacked varint
          // (field 3, wire type 0). AddEntriesFrom appends in either case, so repeated occurrences
          // accumulate.
          case 26:
          case 24: {
            traitList_.AddEntriesFrom(input, _repeated_traitList_codec);
            break;
          }
          case 32: {
            PositionId = input.ReadInt32();
            break;
          }
          case 42: {
            // The existing sub-message is reused when present, so a second tag 42 merges its
            // fields into the first instead of replacing it.
            if (attriData_ == null) {
              attriData_ = new global::Gamelogic.ActorAttriInfo();
            }
            input.ReadMessage(attriData_);
            break;
          }
          case 48: {
            Rank = input.ReadInt32();
            break;
          }
          case 56: {
            Level = input.ReadInt32();
            break;
          }
          // 66 carries the packed list and 64 a single unpacked value for field 8; both append to
          // equipBaseId_.
          case 66:
          case 64: {
            equipBaseId_.AddEntriesFrom(input, _repeated_equipBaseId_codec);
            break;
          }
          case 72: {
            ArtifactID = input.ReadInt32();
            break;
          }
          case 80: {
            SkillPosId = input.ReadInt32();
            break;
          }
          case 88: {
            MarkingLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory creates a new ReplayUserHeroInfo for each parse, so parsed objects share no
    /// state; ReplayData's two hero-list codecs use this same static parser.
    /// </summary>
    private static readonly pb::MessageParser<ReplayUserHeroInfo> _parser = new pb::MessageParser<ReplayUserHeroInfo>(() => new ReplayUserHeroInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplayUserHeroInfo> Parser { get { return _parser; } }

  }

  /// <summary>
  /// 宠物信息
  /// </summary>
  public sealed class ReplayUserPetInfo : pb::IMessage {

    /// <summary>Field number for the "zooLevel" field.</summary>
    public const int ZooLevelFieldNumber = 1;
    private int zooLevel_;
    /// <summary>
    /// 动物园等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ZooLevel {
      get { return zooLevel_; }
      set {
        zooLevel_ = value;
      }
    }

    /// <summary>Field number for the "petBaseID" field.</summary>
    public const int PetBaseIDFieldNumber = 2;
    private int petBaseID_;
    /// <summary>
    /// 宠物基础ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PetBaseID {
      get { return petBaseID_; }
      set {
        petBaseID_ = value;
      }
    }

    /// <summary>Field number for the "star" field.</summary>
    public const int StarFieldNumber = 3;
    private int star_;
    /// <summary>
    /// 宠物星级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    /// <summary>Field number for the "haloLevelList" field.</summary>
    public const int HaloLevelListFieldNumber = 5;
    /// <summary>
    /// Field 5 with wire type 2 gives tag 42. This message declares no field 4, so a tag 32 or 34
    /// falls to the default branch and is skipped.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_haloLevelList_codec
        = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> haloLevelList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 光环等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> HaloLevelList {
      get { return haloLevelList_; }
    }

    /// <summary>Field number for the "talentList" field.</summary>
    public const int TalentListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6, length-delimited. Unlike the packed int list, each PetTalentData is
    /// written as its own tag, length and body, and is parsed with PetTalentData.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.PetTalentData> _repeated_talentList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.PetTalentData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.PetTalentData> talentList_ = new pbc::RepeatedField<global::Gamelogic.PetTalentData>();
    /// <summary>
    /// 宠物天赋
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PetTalentData> TalentList {
      get { return talentList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ZooLevel != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ZooLevel);
      }
      if (PetBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PetBaseID);
      }
      if (Star != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Star);
      }
      // The two lists follow Star, which keeps the ascending field order 1, 2, 3, 5, 6.
      haloLevelList_.WriteTo(output, _repeated_haloLevelList_codec);
      talentList_.WriteTo(output, _repeated_talentList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ZooLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZooLevel);
      }
      if (PetBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetBaseID);
      }
      if (Star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Star);
      }
      size += haloLevelList_.CalculateSize(_repeated_haloLevelList_codec);
      // Each talent contributes one tag byte plus its length-prefixed size, and the codec sums
      // these.
      size += talentList_.CalculateSize(_repeated_talentList_codec);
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
            ZooLevel = input.ReadInt32();
            break;
          }
          case 16: {
            PetBaseID = input.ReadInt32();
            break;
          }
          case 24: {
            Star = input.ReadInt32();
            break;
          }
          // 40 is a single halo level sent unpacked (field 5, wire type 0); both forms append to
          // haloLevelList_.
          case 42:
          case 40: {
            haloLevelList_.AddEntriesFrom(input, _repeated_haloLevelList_codec);
            break;
          }
          case 50: {
            // Each tag 50 parses one new PetTalentData and appends it; talents are not merged by
            // position.
            talentList_.AddEntriesFrom(input, _repeated_talentList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReplayUserPetInfo> _parser = new pb::MessageParser<ReplayUserPetInfo>(() => new ReplayUserPetInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplayUserPetInfo> Parser { get { return _parser; } }

  }

  /// <summary>
  ///战报
  /// </summary>
  public sealed class ReplayData : pb::IMessage {

    /// <summary>Field number for the "replayId" field.</summary>
    public const int ReplayIdFieldNumber = 1;
    private int replayId_;
    /// <summary>
    /// 战报ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ReplayId {
      get { return replayId_; }
      set {
        replayId_ = value;
      }
    }

    /// <summary>Field number for the "randSeed" field.</summary>
    public const int RandSeedFieldNumber = 2;
    /// <summary>
    /// Stored and encoded like any other int32, so a seed of 0 is not written and reads back the
    /// same as an absent seed.
    /// </summary>
    private int randSeed_;
    /// <summary>
    ///战斗随机数种子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    /// <summary>Field number for the "aheroInfoList" field.</summary>
    public const int AheroInfoListFieldNumber = 3;
    /// <summary>
    /// Side A's heroes use tag 26 (field 3, length-delimited); each hero is a separate
    /// length-prefixed ReplayUserHeroInfo, kept in list order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_aheroInfoList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> aheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    /// <summary>
    ///A角色战斗英雄信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> AheroInfoList {
      get { return aheroInfoList_; }
    }

    /// <summary>Field number for the "aUserId" field.</summary>
    public const int AUserIdFieldNumber = 4;
    /// <summary>
    /// Starts as an empty string and the setter rejects null, so WriteTo and CalculateSize can read
    /// Length without a null check.
    /// </summary>
    private string aUserId_ = "";
    /// <summary>
    ///A用户ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AUserId {
      get { return aUserId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged.
        aUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "aUserName" field.</summary>
    public const int AUserNameFieldNumber = 5;
    private string aUserName_ = "";
    /// <summary>
    ///A用户名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AUserName {
      get { return aUserName_; }
      set {
        aUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "bheroInfoList" field.</summary>
    public const int BheroInfoListFieldNumber = 6;
    /// <summary>
    /// Side B's heroes use the same message type under tag 50 (field 6), so the two sides stay in
    /// separate lists when parsed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_bheroInfoList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> bheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    /// <summary>
    ///B角色战斗英雄信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> BheroInfoList {
      get { return bheroInfoList_; }
    }

    /// <summary>Field number for the "bUserId" field.</summary>
    public const int BUserIdFieldNumber = 7;
    private string bUserId_ = "";
    /// <summary>
    ///B用户ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BUserId {
      get { return bUserId_; }
      set {
        bUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "bUserName" field.</summary>
    public const int BUserNameFieldNumber = 8;
    private string bUserName_ = "";
    /// <summary>
    ///B用户名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BUserName {
      get { return bUserName_; }
      set {
        bUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 9;
    /// <summary>
    /// Kept as a plain int, so any value, including one outside the named result set, is encoded
    /// and decoded without checking.
    /// </summary>
    private int status_;
    /// <summary>
    /// 比赛结果 BattleResultEnum
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "roomID" field.</summary>
    public const int RoomIDFieldNumber = 10;
    private int roomID_;
    /// <summary>
    /// 房间ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }

    /// <summary>Field number for the "aTechList" field.</summary>
    public const int ATechListFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 (88) plus wire type 2; each TechRecord is written as its own
    /// length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_aTechList_codec
        = pb::FieldCodec.ForMessage(90, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> aTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    /// <summary>
    /// 主角技能列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> ATechList {
      get { return aTechList_; }
    }

    /// <summary>Field number for the "bTechList" field.</summary>
    public const int BTechListFieldNumber = 12;
    /// <summary>
    /// Side B's tech list uses tag 98 (field 12) and is encoded the same way as aTechList_.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_bTechList_codec
        = pb::FieldCodec.ForMessage(98, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> bTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> BTechList {
      get { return bTechList_; }
    }

    /// <summary>Field number for the "aPet" field.</summary>
    public const int APetFieldNumber = 13;
    /// <summary>
    /// Null means side A has no pet; it is then left out on write, and MergeFrom creates it when
    /// tag 106 arrives.
    /// </summary>
    private global::Gamelogic.ReplayUserPetInfo aPet_;
    /// <summary>
    /// a主角宠物信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo APet {
      get { return aPet_; }
      set {
        aPet_ = value;
      }
    }

    /// <summary>Field number for the "bPet" field.</summary>
    public const int BPetFieldNumber = 14;
    private global::Gamelogic.ReplayUserPetInfo bPet_;
    /// <summary>
    /// b主角宠物信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo BPet {
      get { return bPet_; }
      set {
        bPet_ = value;
      }
    }

    /// <summary>
    /// The order of the side A and side B fields follows field numbers rather than grouping by
    /// side, and the reader relies on tags rather than on that order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ReplayId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ReplayId);
      }
      if (RandSeed != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RandSeed);
      }
      aheroInfoList_.WriteTo(output, _repeated_aheroInfoList_codec);
      // Strings are written only when non-empty; tag 34 is field 4 with wire type 2, followed by
      // the UTF-8 byte length and then the bytes.
      if (AUserId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AUserId);
      }
      if (AUserName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(AUserName);
      }
      bheroInfoList_.WriteTo(output, _repeated_bheroInfoList_codec);
      if (BUserId.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(BUserId);
      }
      if (BUserName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(BUserName);
      }
      if (Status != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Status);
      }
      if (RoomID != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(RoomID);
      }
      // Both tech lists come after RoomID and before the pets, matching field numbers 11 and 12.
      aTechList_.WriteTo(output, _repeated_aTechList_codec);
      bTechList_.WriteTo(output, _repeated_bTechList_codec);
      // Tag 106 is field 13 (104) plus wire type 2 for side A's pet; 114 below is field 14 for
      // side B's pet.
      if (aPet_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(APet);
      }
      if (bPet_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(BPet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReplayId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReplayId);
      }
      if (RandSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      size += aheroInfoList_.CalculateSize(_repeated_aheroInfoList_codec);
      if (AUserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, not the characters.
        // For example, a 3-character ASCII id adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AUserId);
      }
      if (AUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AUserName);
      }
      size += bheroInfoList_.CalculateSize(_repeated_bheroInfoList_codec);
      if (BUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BUserId);
      }
      if (BUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BUserName);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (RoomID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
      }
      // List sizes are added without guards because an empty list contributes 0, matching WriteTo
      // writing nothing for it.
      size += aTechList_.CalculateSize(_repeated_aTechList_codec);
      size += bTechList_.CalculateSize(_repeated_bTechList_codec);
      if (aPet_ != null) {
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
      // Parsing into an existing ReplayData appends heroes and tech records to those already
      // present, while scalars and strings are overwritten.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ReplayId = input.ReadInt32();
            break;
          }
          case 16: {
            RandSeed = input.ReadInt32();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 parses one hero and appends it to side A.
            aheroInfoList_.AddEntriesFrom(input, _repeated_aheroInfoList_codec);
            break;
          }
          case 34: {
            // The decoded string goes through the setter, so the same null rule applies to parsed
            // values.
            AUserId = input.ReadString();
            break;
          }
          case 42: {
            AUserName = input.ReadString();
            break;
          }
          case 50: {
            bheroInfoList_.AddEntriesFrom(input, _repeated_bheroInfoList_codec);
            break;
          }
          case 58: {
            BUserId = input.ReadString();
            break;
          }
          case 66: {
            BUserName = input.ReadString();
            break;
          }
          case 72: {
            Status = input.ReadInt32();
            break;
          }
          case 80: {
            RoomID = input.ReadInt32();
            break;
          }
          case 90: {
            aTechList_.AddEntriesFrom(input, _repeated_aTechList_codec);
            break;
          }
          case 98: {
            bTechList_.AddEntriesFrom(input, _repeated_bTechList_codec);
            break;
          }
          case 106: {
            // An existing pet is kept and merged into, so a repeated tag 106 combines fields
            // instead of replacing the pet.
            if (aPet_ == null) {
              aPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(aPet_);
            break;
          }
          case 114: {
            if (bPet_ == null) {
              bPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(bPet_);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Used where a whole replay is parsed from bytes; each call starts from a fresh ReplayData
    /// with empty lists and null pets.
    /// </summary>
    private static readonly pb::MessageParser<ReplayData> _parser = new pb::MessageParser<ReplayData>(() => new ReplayData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplayData> Parser { get { return _parser; } }

  }

  /// <summary>
  ///购买的物品
  /// </summary>
  public sealed class PurchasedGood : pb::IMessage {

    /// <summary>Field number for the "goodType" field.</summary>
    public const int GoodTypeFieldNumber = 1;
    private int goodType_;
    /// <summary>
    /// 物品类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoodType {
      get { return goodType_; }
      set {
        goodType_ = value;
      }
    }

    /// <summary>Field number for the "itemData" field.</summary>
    public const int ItemDataFieldNumber = 2;
    /// <summary>
    /// GoodData and EquipUserData are separate optional sub-messages; either, both or neither may
    /// be set, and each is written only when non-null.
    /// </summary>
    private global::Gamelogic.GoodData itemData_;
    /// <summary>
    /// 物品数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    /// <summary>Field number for the "equipUserData" field.</summary>
    public const int EquipUserDataFieldNumber = 3;
    private global::Gamelogic.EquipUserData equipUserData_;
    /// <summary>
    /// 装备数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.EquipUserData EquipUserData {
      get { return equipUserData_; }
      set {
        equipUserData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GoodType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GoodType);
      }
      if (itemData_ != null) {
        // Tag 18 is field 2 with wire type 2, followed by the nested message's length and body.
        output.WriteRawTag(18);
        output.WriteMessage(ItemData);
      }
      if (equipUserData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(EquipUserData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GoodType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodType);
      }
      if (itemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
      }
      if (equipUserData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EquipUserData);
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
          case 8: {
            GoodType = input.ReadInt32();
            break;
          }
          case 18: {
            // Creates ItemData the first time its tag appears and then merges into it, so a second
            // tag 18 adds to the same object.
            if (itemData_ == null) {
              itemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
          case 26: {
            if (equipUserData_ == null) {
              equipUserData_ = new global::Gamelogic.EquipUserData();
            }
            input.ReadMessage(equipUserData_);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PurchasedGood> _parser = new pb::MessageParser<PurchasedGood>(() => new PurchasedGood());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PurchasedGood> Parser { get { return _parser; } }

  }

  /// <summary>
  /// 主页-比赛前请求的主页信息
  /// </summary>
  public sealed class UserHomeData : pb::IMessage {

    /// <summary>Field number for the "ZooLevel" field.</summary>
    public const int ZooLevelFieldNumber = 1;
    /// <summary>
    /// Shares the name ZooLevel with ReplayUserPetInfo but is a separate field in a separate
    /// message, also numbered 1.
    /// </summary>
    private int zooLevel_;
    /// <summary>
    /// 动物园等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ZooLevel {
      get { return zooLevel_; }
      set {
        zooLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A UserHomeData with ZooLevel 0 encodes to zero bytes, which is indistinguishable from an
      // empty message.
      if (ZooLevel != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ZooLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ZooLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZooLevel);
      }
      // Returns 0, or 1 plus the varint length; for example, ZooLevel 5 gives 2.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag except 8 is skipped, so any field this message does not declare is
            // dropped.
            input.SkipLastField();
            break;
          case 8: {
            ZooLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each parse yields a new UserHomeData whose ZooLevel stays 0 unless tag 8 is present.
    /// </summary>
    private static readonly pb::MessageParser<UserHomeData> _parser = new pb::MessageParser<UserHomeData>(() => new UserHomeData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserHomeData> Parser { get { return _parser; } }

  }
  #endregion

  #endregion Designer generated code
}
