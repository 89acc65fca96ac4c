/*
 * Holds thirteen int32 values, one for each field number 1 to 13, and converts them to and from
 * the protobuf wire format. WriteTo emits each nonzero value as a one-byte tag and a varint,
 * CalculateSize adds up the same bytes, and MergeFrom decodes them back by tag. A new field
 * therefore has to be added in all three places with a matching number and tag. Zero is never
 * written, so a member whose values are all zero serializes to no bytes, and parsing that gives
 * all zeros again.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>成员数据</summary>
  public sealed class TeamMemberData : pb::IMessage {
    /// <summary>
    /// Builds a fresh TeamMemberData for each parse and fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TeamMemberData> _parser = new pb::MessageParser<TeamMemberData>(() => new TeamMemberData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TeamMemberData> Parser { get { return _parser; } }

    /// <summary>
    /// Field numbers 1 to 15 keep the tag in one byte: field 13 gives (13 &lt;&lt; 3) | 0 = 104,
    /// still below 128, while a field numbered 16 or more would need a two-byte tag and a matching
    /// change to the constant 1 in CalculateSize.
    /// </summary>
    public const int NUserHeroIdFieldNumber = 1;
    private int nUserHeroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NUserHeroId {
      get { return nUserHeroId_; }
      set {
        nUserHeroId_ = value;
      }
    }

    public const int MaxHPFieldNumber = 2;
    /// <summary>
    /// Every value is a plain int32 with no range check in its setter, so negative numbers are
    /// stored and encoded as given.
    /// </summary>
    private int maxHP_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxHP {
      get { return maxHP_; }
      set {
        maxHP_ = value;
      }
    }

    public const int PhysicAttackFieldNumber = 3;
    private int physicAttack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PhysicAttack {
      get { return physicAttack_; }
      set {
        physicAttack_ = value;
      }
    }

    public const int MagicAttackFieldNumber = 4;
    private int magicAttack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicAttack {
      get { return magicAttack_; }
      set {
        magicAttack_ = value;
      }
    }

    public const int ArmourFieldNumber = 5;
    private int armour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Armour {
      get { return armour_; }
      set {
        armour_ = value;
      }
    }

    public const int MagicRegistFieldNumber = 6;
    private int magicRegist_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicRegist {
      get { return magicRegist_; }
      set {
        magicRegist_ = value;
      }
    }

    public const int HitValueFieldNumber = 7;
    private int hitValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HitValue {
      get { return hitValue_; }
      set {
        hitValue_ = value;
      }
    }

    public const int DodgeValueFieldNumber = 8;
    private int dodgeValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DodgeValue {
      get { return dodgeValue_; }
      set {
        dodgeValue_ = value;
      }
    }

    public const int CritValueFieldNumber = 9;
    private int critValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CritValue {
      get { return critValue_; }
      set {
        critValue_ = value;
      }
    }

    public const int AntiCritValueFieldNumber = 10;
    private int antiCritValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AntiCritValue {
      get { return antiCritValue_; }
      set {
        antiCritValue_ = value;
      }
    }

    public const int CritHurtValueFieldNumber = 11;
    private int critHurtValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CritHurtValue {
      get { return critHurtValue_; }
      set {
        critHurtValue_ = value;
      }
    }

    public const int ExtraAttackSpeedFieldNumber = 12;
    private int extraAttackSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExtraAttackSpeed {
      get { return extraAttackSpeed_; }
      set {
        extraAttackSpeed_ = value;
      }
    }

    public const int BaseAttackTimeFieldNumber = 13;
    private int baseAttackTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaseAttackTime {
      get { return baseAttackTime_; }
      set {
        baseAttackTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Values are written in field-number order; reading does not depend on that order, since
      // MergeFrom dispatches on each tag wherever it appears.
      if (NUserHeroId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(NUserHeroId);
      }
      if (MaxHP != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxHP);
      }
      if (PhysicAttack != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PhysicAttack);
      }
      if (MagicAttack != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MagicAttack);
      }
      if (Armour != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Armour);
      }
      if (MagicRegist != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MagicRegist);
      }
      if (HitValue != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(HitValue);
      }
      if (DodgeValue != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(DodgeValue);
      }
      if (CritValue != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(CritValue);
      }
      if (AntiCritValue != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(AntiCritValue);
      }
      if (CritHurtValue != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(CritHurtValue);
      }
      if (ExtraAttackSpeed != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(ExtraAttackSpeed);
      }
      if (BaseAttackTime != 0) {
        // Tag 104 is field 13 with wire type 0, the largest tag in this message.
        output.WriteRawTag(104);
        output.WriteInt32(BaseAttackTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: MaxHP = 1000 and PhysicAttack = 50 with all else zero gives (1 + 2) + (1 + 1) = 5
      // bytes, since 1000 needs a two-byte varint and 50 a one-byte one.
      var size = 0;
      if (NUserHeroId != 0) {
        // ComputeInt32Size sign-extends negatives, so a value such as -1 costs 10 bytes plus the
        // tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NUserHeroId);
      }
      if (MaxHP != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHP);
      }
      if (PhysicAttack != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PhysicAttack);
      }
      if (MagicAttack != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicAttack);
      }
      if (Armour != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Armour);
      }
      if (MagicRegist != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicRegist);
      }
      if (HitValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HitValue);
      }
      if (DodgeValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DodgeValue);
      }
      if (CritValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CritValue);
      }
      if (AntiCritValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AntiCritValue);
      }
      if (CritHurtValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CritHurtValue);
      }
      if (ExtraAttackSpeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtraAttackSpeed);
      }
      if (BaseAttackTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseAttackTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 only at the end of input, which stops the loop; if malformed input makes
      // the stream throw, fields already read stay set on the object.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including a known field number sent with another wire type, are
            // skipped, so data carrying extra fields still parses.
            input.SkipLastField();
            break;
          case 8: {
            // Each case assigns through the property; a field seen twice keeps the later value,
            // and fields absent from the input keep whatever the object already held.
            NUserHeroId = input.ReadInt32();
            break;
          }
          case 16: {
            MaxHP = input.ReadInt32();
            break;
          }
          case 24: {
            PhysicAttack = input.ReadInt32();
            break;
          }
          case 32: {
            MagicAttack = input.ReadInt32();
            break;
          }
          case 40: {
            Armour = input.ReadInt32();
            break;
          }
          case 48: {
            MagicRegist = input.ReadInt32();
            break;
          }
          case 56: {
            HitValue = input.ReadInt32();
            break;
          }
          // Tag 64 is field 8: (8 << 3) | 0.
          case 64: {
            DodgeValue = input.ReadInt32();
            break;
          }
          case 72: {
            CritValue = input.ReadInt32();
            break;
          }
          case 80: {
            AntiCritValue = input.ReadInt32();
            break;
          }
          case 88: {
            CritHurtValue = input.ReadInt32();
            break;
          }
          case 96: {
            ExtraAttackSpeed = input.ReadInt32();
            break;
          }
          case 104: {
            // Case 104 must match the tag WriteTo uses for BaseAttackTime; otherwise that value
            // falls to the default branch and is dropped on read.
            BaseAttackTime = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
