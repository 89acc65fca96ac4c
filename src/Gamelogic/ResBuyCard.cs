/*
 * Defines a reply message with a nested ReqStatus message, seven plain integers and a repeated
 * integer list, all encoded and decoded by hand. WriteTo and CalculateSize walk the fields in
 * field-number order. Each one emits or counts a one-byte tag plus its value only when the field
 * is not at its default, so the two methods must change together. MergeFrom reads tags until the
 * stream ends. Scalars are overwritten, the nested ReqStatus is merged into any existing instance,
 * and list entries are appended to IconList.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResBuyCard : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyCard> _parser = new pb::MessageParser<ResBuyCard>(() => new ResBuyCard());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResBuyCard> Parser { get { return _parser; } }

    public ResBuyCard() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, since a message has no zero default. The setter accepts
    /// null, which makes WriteTo and CalculateSize leave the field out.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get {
        return reqStatus_;
      }
      set {
        reqStatus_ = value;
      }
    }
    
    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Type {
      get {
        return type_;
      }
      set {
        type_ = value;
      }
    }
    
    /// <summary>Field number for the "rewardDiamond" field.</summary>
    public const int RewardDiamondFieldNumber = 3;
    private int rewardDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int RewardDiamond {
      get {
        return rewardDiamond_;
      }
      set {
        rewardDiamond_ = value;
      }
    }
    
    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Diamond {
      get {
        return diamond_;
      }
      set {
        diamond_ = value;
      }
    }
    
    /// <summary>Field number for the "vipExp" field.</summary>
    public const int VipExpFieldNumber = 5;
    private int vipExp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int VipExp {
      get {
        return vipExp_;
      }
      set {
        vipExp_ = value;
      }
    }
    
    /// <summary>Field number for the "vipLevel" field.</summary>
    public const int VipLevelFieldNumber = 6;
    private int vipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int VipLevel {
      get {
        return vipLevel_;
      }
      set {
        vipLevel_ = value;
      }
    }
    
    /// <summary>Field number for the "iconList" field.</summary>
    public const int IconListFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, so this codec writes the list in packed form: one tag, a
    /// byte length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(58);
    /// <summary>
    /// Readonly and created once, so the list is never null. Callers change its contents through
    /// IconList instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }
    
    /// <summary>Field number for the "EquipCap" field.</summary>
    public const int EquipCapFieldNumber = 8;
    private int equipCap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int EquipCap {
      get {
        return equipCap_;
      }
      set {
        equipCap_ = value;
      }
    }
    
    /// <summary>Field number for the "firstChargeStatus" field.</summary>
    public const int FirstChargeStatusFieldNumber = 9;
    private int firstChargeStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int FirstChargeStatus {
      get {
        return firstChargeStatus_;
      }
      set {
        firstChargeStatus_ = value;
      }
    }
    
    /// <summary>Field number for the "totalChargeStatus" field.</summary>
    public const int TotalChargeStatusFieldNumber = 10;
    private int totalChargeStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TotalChargeStatus {
      get {
        return totalChargeStatus_;
      }
      set {
        totalChargeStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The test is on the reference, not the contents. A non-null but empty ReqStatus still costs
      // two bytes: tag 10 and a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (RewardDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RewardDiamond);
      }
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
      if (VipExp != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(VipExp);
      }
      if (VipLevel != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(VipLevel);
      }
      // Writes nothing for an empty list. For example, {1, 2, 300} becomes tag 58, length 4, then
      // one byte each for 1 and 2 and two bytes for 300.
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (EquipCap != 0) {
        // Tag 64 is field 8 with wire type 0. The field numbers of this message run from 1 to 10,
        // so every tag fits in one byte.
        output.WriteRawTag(64);
        output.WriteInt32(EquipCap);
      }
      if (FirstChargeStatus != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(FirstChargeStatus);
      }
      if (TotalChargeStatus != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(TotalChargeStatus);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize gets ReqStatus's own size and adds its length prefix. The extra 1 is
        // the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (RewardDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardDiamond);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (VipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipExp);
      }
      if (VipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
      }
      // Counts the tag, length prefix and packed values exactly as iconList_.WriteTo emits them.
      // An empty list adds 0.
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (EquipCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipCap);
      }
      if (FirstChargeStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstChargeStatus);
      }
      if (TotalChargeStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalChargeStatus);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Each tag encodes field number times eight plus the wire type. Tag 24 is field 3, 32 is
        // field 4, 40 is field 5 and 48 is field 6, all varints.
        switch(tag) {
          default:
            // Unknown tags, or known numbers with an unexpected wire type, are skipped and lost.
            // They are not kept for re-serialization.
            input.SkipLastField();
            break;
          case 10: {
            // Creates ReqStatus only the first time it is seen. If the field arrives again, its
            // contents are merged into the same instance instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
          case 24: {
            RewardDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
          case 40: {
            VipExp = input.ReadInt32();
            break;
          }
          case 48: {
            VipLevel = input.ReadInt32();
            break;
          }
          // Accepts both the packed form (58) and the unpacked form (56, field 7 as a varint),
          // where each value has its own tag. Either way, values are appended, and entries left
          // from earlier MergeFrom calls stay in the list.
          case 58:
          case 56: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          case 64: {
            EquipCap = input.ReadInt32();
            break;
          }
          case 72: {
            FirstChargeStatus = input.ReadInt32();
            break;
          }
          case 80: {
            TotalChargeStatus = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }

  #endregion

}
