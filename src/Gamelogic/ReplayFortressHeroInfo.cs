/*
 * Describes one hero entry as a protobuf message with nine int32 fields, one nested attribute
 * message and two int32 lists. WriteTo emits the fields in ascending field-number order and skips
 * zero scalars, a null AttriData and empty lists. CalculateSize mirrors those same tests, so a
 * caller that writes this message as a nested entry gets a length prefix that matches the bytes.
 * MergeFrom reads tags in any order: it overwrites scalars, merges into AttriData and appends to
 * the lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 刷新英雄的位置信息
  /// </summary>
  public sealed class ReplayFortressHeroInfo : pb::IMessage
  {
    /// <summary>
    /// Shared parser: it creates a new instance for each parse and fills it through MergeFrom, so
    /// separately parsed results do not share list or nested-message state.
    /// </summary>
    private static readonly pb::MessageParser<ReplayFortressHeroInfo> _parser = new pb::MessageParser<ReplayFortressHeroInfo>(() => new ReplayFortressHeroInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplayFortressHeroInfo> Parser { get { return _parser; } }

    /// <summary>
    /// 用户ID
    /// </summary>
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>
    /// Field numbers fix the wire format. The tags in WriteTo and MergeFrom are number &lt;&lt; 3 |
    /// wire type, for example 1 &lt;&lt; 3 | 0 = 8 for UserHeroID.
    /// </summary>
    public const int UserHeroIDFieldNumber = 1;

    /// <summary>
    /// 英雄唯一ID
    /// </summary>
    private int heroBaseID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseID {
      get { return heroBaseID_; }
      set {
        heroBaseID_ = value;
      }
    }

    public const int HeroBaseIDFieldNumber = 2;

    private readonly pbc::RepeatedField<int> traitList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 词条
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> TraitList {
      get { return traitList_; }
    }

    public const int TraitListFieldNumber = 3;
    /// <summary>
    /// Packed codec: tag 26 is field 3 with wire type 2, so the whole list is written under one tag
    /// with a byte length. Example: TraitList [1, 300] writes 26, then length 3 (one varint byte
    /// for 1 and two for 300), then the three value bytes, five bytes in total.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_traitList_codec
        = pb::FieldCodec.ForInt32(26);

    /// <summary>
    /// 位置信息
    /// </summary>
    private int positionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PositionId {
      get { return positionId_; }
      set {
        positionId_ = value;
      }
    }

    public const int PositionIdFieldNumber = 4;

    /// <summary>
    /// 最终计算属性
    /// </summary>
    private global::Gamelogic.ActorAttriInfo attriData_;
    /// <summary>
    /// Null means absent. Unlike the int fields, this field has no zero default, so readers must
    /// check for null after parsing a message that lacked tag 42.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ActorAttriInfo AttriData {
      get { return attriData_; }
      set {
        attriData_ = value;
      }
    }

    public const int AttriDataFieldNumber = 5;

    /// <summary>
    /// 当前拥有的属性，简要
    /// </summary>
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    public const int RankFieldNumber = 6;

    /// <summary>
    /// 等级
    /// </summary>
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public const int LevelFieldNumber = 7;

    private readonly pbc::RepeatedField<int> equipBaseId_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 装备
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> EquipBaseId {
      get { return equipBaseId_; }
    }

    public const int EquipBaseIdFieldNumber = 8;
    /// <summary>
    /// Same packed layout as TraitList, under tag 66 (8 &lt;&lt; 3 | 2); MergeFrom also accepts the
    /// unpacked form, tag 64.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_equipBaseId_codec
        = pb::FieldCodec.ForInt32(66);

    /// <summary>
    /// 神器
    /// </summary>
    private int artifactID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ArtifactID {
      get { return artifactID_; }
      set {
        artifactID_ = value;
      }
    }

    public const int ArtifactIDFieldNumber = 9;

    /// <summary>
    /// 篇章位置
    /// </summary>
    private int skillPosId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillPosId {
      get { return skillPosId_; }
      set {
        skillPosId_ = value;
      }
    }

    public const int SkillPosIdFieldNumber = 10;

    /// <summary>
    /// 战场剩余HP
    /// </summary>
    private int leftHp_;
    /// <summary>
    /// As with every scalar here, 0 is never written, so a receiver cannot tell a LeftHp of 0 from
    /// an omitted one. Merging a message that carried 0 into an existing object leaves that
    /// object's previous LeftHp in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftHp {
      get { return leftHp_; }
      set {
        leftHp_ = value;
      }
    }

    public const int LeftHpFieldNumber = 11;

    /// <summary>
    /// 印记等级
    /// </summary>
    private int markingLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MarkingLevel {
      get { return markingLevel_; }
      set {
        markingLevel_ = value;
      }
    }

    public const int MarkingLevelFieldNumber = 12;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are skipped because 0 is the protobuf default. Negative values are still
      // written, each as a ten-byte varint because int32 is sign-extended.
      if (UserHeroID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroID);
      }
      if (HeroBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseID);
      }
      // The list goes out between fields 2 and 4 to keep ascending field-number order; an empty
      // list writes nothing.
      traitList_.WriteTo(output, _repeated_traitList_codec);
      if (PositionId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PositionId);
      }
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
      equipBaseId_.WriteTo(output, _repeated_equipBaseId_codec);
      if (ArtifactID != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ArtifactID);
      }
      if (SkillPosId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(SkillPosId);
      }
      if (LeftHp != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(LeftHp);
      }
      if (MarkingLevel != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(MarkingLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserHeroID != 0) {
        // Every tag in this message is below 128 and takes one byte, hence the 1 +.
        // ComputeInt32Size gives 1 byte for 0 to 127, 2 bytes for 128 to 16383, and 10 bytes for
        // any negative value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseID);
      }
      size += traitList_.CalculateSize(_repeated_traitList_codec);
      if (PositionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionId);
      }
      if (attriData_ != null) {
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
      if (LeftHp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftHp);
      }
      if (MarkingLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MarkingLevel);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of the input or of the enclosing message's length limit, which
      // stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unlisted tags are skipped and not kept, so writing the object back out drops them.
          // This covers an undeclared field number and a declared number arriving with another
          // wire type.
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
          // Both encodings of field 3 are accepted: 26 for a packed block and 24 for a single
          // unpacked value. Either way, values are appended to the existing entries.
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
            // A repeated tag 42 merges into the existing AttriData rather than replacing it.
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
            LeftHp = input.ReadInt32();
            break;
          }
          case 96: {
            MarkingLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
