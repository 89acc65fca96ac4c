/*
 * Defines a request and a reply around a hero trait. The request carries a user ID, a hero ID, a
 * trait ID and a bool flag, and the reply carries a status, a goods entry, hero info, a new trait
 * ID and a bool flag. Both messages follow the same contract: CalculateSize predicts the bytes
 * WriteTo emits, WriteTo omits default-valued fields, and MergeFrom loops over tags until the
 * input returns 0. Neither message uses field number 2, so any field 2 sent by a peer is skipped
 * as unknown.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Request message with fields 1, 3, 4 and 5.
  /// </summary>
  public sealed class ReqHeroTraitGet : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroTraitGet> _parser = new pb::MessageParser<ReqHeroTraitGet>(() => new ReqHeroTraitGet());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroTraitGet> Parser { get { return _parser; } }
    
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Kept non-null from the start and by the setter's CheckNotNull, so the Length checks in
    /// WriteTo and CalculateSize never meet null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field numbers jump from 1 to 3, so this field's tag is 24 (3 &lt;&lt; 3 | 0), not 16.
    /// </summary>
    public const int UserHeroIDFieldNumber = 3;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    public const int TraitIDFieldNumber = 4;
    private int traitID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TraitID {
      get { return traitID_; }
      set {
        traitID_ = value;
      }
    }

    public const int IsColorStoneFieldNumber = 5;
    private bool isColorStone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsColorStone {
      get { return isColorStone_; }
      set {
        isColorStone_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited. An empty user ID is not written, and a reader then
      // gets "".
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UserHeroID);
      }
      if (TraitID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TraitID);
      }
      // A bool is written only when true. False is the default and leaves nothing on the wire.
      if (IsColorStone != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsColorStone);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (TraitID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TraitID);
      }
      if (IsColorStone != false) {
        // A bool encodes as one varint byte (0 or 1), so the field always costs a tag byte plus
        // one.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0, and each recognised tag sets its field, so later
      // values overwrite earlier ones.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tag 16 (field 2) and any other unrecognised tag end up here and are skipped.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 24: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 32: {
            TraitID = input.ReadInt32();
            break;
          }
          case 40: {
            IsColorStone = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply message. Fields 1, 3 and 4 are nested messages, field 5 is an int32 and field 6 is a
  /// bool.
  /// </summary>
  public sealed class ResHeroTraitGet : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroTraitGet> _parser = new pb::MessageParser<ResHeroTraitGet>(() => new ResHeroTraitGet());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroTraitGet> Parser { get { return _parser; } }
    
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int StoneDataFieldNumber = 3;
    /// <summary>
    /// Field 3 with wire type 2 gives tag 26, which WriteTo and MergeFrom use consistently.
    /// </summary>
    private global::Gamelogic.GoodData stoneData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData StoneData {
      get { return stoneData_; }
      set {
        stoneData_ = value;
      }
    }

    public const int HeroFieldNumber = 4;
    private global::Gamelogic.UserHeroInfo hero_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserHeroInfo Hero {
      get { return hero_; }
      set {
        hero_ = value;
      }
    }

    public const int NewTraitIDFieldNumber = 5;
    private int newTraitID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewTraitID {
      get { return newTraitID_; }
      set {
        newTraitID_ = value;
      }
    }

    public const int IsColorStoneFieldNumber = 6;
    private bool isColorStone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsColorStone {
      get { return isColorStone_; }
      set {
        isColorStone_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Nested messages are written whenever they are non-null, even if every field inside them
      // holds its default value.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (stoneData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(StoneData);
      }
      if (hero_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Hero);
      }
      if (NewTraitID != 0) {
        // Tags are scoped per message, so tag 40 here is field 5 (NewTraitID), while in the
        // request the same value 40 is IsColorStone.
        output.WriteRawTag(40);
        output.WriteInt32(NewTraitID);
      }
      if (IsColorStone != false) {
        // Tag 48 is field 6 with wire type 0.
        output.WriteRawTag(48);
        output.WriteBool(IsColorStone);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (stoneData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StoneData);
      }
      if (hero_ != null) {
        // ComputeMessageSize includes the nested hero message's length prefix. For example, a
        // 200-byte body needs a 2-byte prefix, so this line adds 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Hero);
      }
      if (NewTraitID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewTraitID);
      }
      if (IsColorStone != false) {
        size += 1 + 1;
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
            // Created only on first sight of tag 10, so a repeated tag merges into the existing
            // status instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 26: {
            if (stoneData_ == null) {
              stoneData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(stoneData_);
            break;
          }
          case 34: {
            // Hero info is merged the same way: it is allocated once and then filled by
            // ReadMessage within the length the prefix sets.
            if (hero_ == null) {
              hero_ = new global::Gamelogic.UserHeroInfo();
            }
            input.ReadMessage(hero_);
            break;
          }
          // A negative trait ID arrives as a 10-byte varint and is truncated back to int32 by
          // ReadInt32.
          case 40: {
            NewTraitID = input.ReadInt32();
            break;
          }
          case 48: {
            IsColorStone = input.ReadBool();
            break;
          }
        }
      }
    }
  }
  #endregion


}

#endregion Designer generated code
