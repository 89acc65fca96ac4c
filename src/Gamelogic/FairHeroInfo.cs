/*
 * Holds seven 32-bit integer values for one hero and converts them to and from the Protocol
 * Buffers binary wire format. WriteTo emits each nonzero value as a one-byte tag followed by a
 * varint. CalculateSize predicts the byte count of exactly that output. MergeFrom reads tags until
 * the input ends and assigns the matching property. WriteTo and CalculateSize must skip the same
 * zero values, or a length prefix taken from CalculateSize will disagree with the bytes WriteTo
 * writes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 公平竞技场
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FairHeroInfo : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty instance for MergeFrom to fill, so every parsed
    /// message starts with all fields at zero.
    /// </summary>
    private static readonly pb::MessageParser<FairHeroInfo> _parser = new pb::MessageParser<FairHeroInfo>(() => new FairHeroInfo());

    /// <summary>Field number for the "UserHeroID" field.</summary>
    public const int UserHeroIDFieldNumber = 1;
    /// <summary>
    /// Zero is the default and counts as absent: it is never written, and a value missing from the
    /// input leaves this at zero.
    /// </summary>
    private int userHeroID_;

    /// <summary>Field number for the "HeroBaseID" field.</summary>
    public const int HeroBaseIDFieldNumber = 2;
    private int heroBaseID_;

    /// <summary>Field number for the "PositionId" field.</summary>
    public const int PositionIdFieldNumber = 3;
    private int positionId_;

    /// <summary>Field number for the "SkillPosId" field.</summary>
    public const int SkillPosIdFieldNumber = 4;
    private int skillPosId_;

    /// <summary>Field number for the "Rank" field.</summary>
    public const int RankFieldNumber = 5;
    private int rank_;

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 6;
    private int level_;

    /// <summary>Field number for the "SuitId" field.</summary>
    public const int SuitIdFieldNumber = 7;
    private int suitId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FairHeroInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<FairHeroInfo> Parser { get { return _parser; } }

    /// <summary>
    /// The setter stores any value without validation. A negative value still serializes, but it
    /// costs ten bytes because int32 is sign-extended to 64 bits on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int HeroBaseID {
      get { return heroBaseID_; }
      set {
        heroBaseID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int PositionId {
      get { return positionId_; }
      set {
        positionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SkillPosId {
      get { return skillPosId_; }
      set {
        skillPosId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SuitId {
      get { return suitId_; }
      set {
        suitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1*8+0 = 8. The
      // later tags follow the same rule; for example SuitId gets 7*8 = 56.
      if (UserHeroID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroID);
      }
      if (HeroBaseID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseID);
      }
      if (PositionId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PositionId);
      }
      if (SkillPosId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SkillPosId);
      }
      if (Rank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Rank);
      }
      if (Level != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Level);
      }
      if (SuitId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SuitId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserHeroID != 0) {
        // The leading 1 is the tag byte, which stays one byte for field numbers up to 15.
        // ComputeInt32Size gives the varint length; for example 300 needs 2 bytes, so UserHeroID =
        // 300 adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseID);
      }
      if (PositionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionId);
      }
      if (SkillPosId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillPosId);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (SuitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuitId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a tag repeats, the
      // later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and their data is not kept, so it is lost if this
            // object is written back out. This includes a known field number sent with another
            // wire type, such as field 1 arriving as tag 10.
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
            PositionId = input.ReadInt32();
            break;
          }
          case 32: {
            SkillPosId = input.ReadInt32();
            break;
          }
          case 40: {
            Rank = input.ReadInt32();
            break;
          }
          case 48: {
            Level = input.ReadInt32();
            break;
          }
          case 56: {
            SuitId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
