/*
 * Defines a protobuf message with a user id string and three integers, id, firstChargeStatus and
 * totalChargeStatus, encoded and decoded by hand against the wire format. The integers use field
 * numbers 2, 9 and 10, so their tags are not consecutive. WriteTo writes fields in ascending
 * number order and leaves out any that hold their default. CalculateSize repeats those same tests
 * to predict the byte count. MergeFrom loops over incoming tags, assigns each known field and
 * skips the rest.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqBuyDiamond : pb::IMessage {
    private static readonly pb::MessageParser<ReqBuyDiamond> _parser = new pb::MessageParser<ReqBuyDiamond>(() => new ReqBuyDiamond());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqBuyDiamond> Parser { get { return _parser; } }

    public ReqBuyDiamond() {
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Empty rather than null, so the Length checks in WriteTo and CalculateSize are always valid.
    /// The setter rejects null to keep it that way.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get {
        return userId_;
      }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get {
        return id_;
      }
      set {
        id_ = value;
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
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (Id != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Id);
      }
      if (FirstChargeStatus != 0) {
        // Tag 72 is field 9 shifted left by three with wire type 0, and field 10 below gives 80 in
        // the same way. These tags follow the field numbers, not the order of the properties, and
        // they must match the peer's schema.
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
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Id != 0) {
        // ComputeInt32Size gives the varint length. That is 1 byte for 0 to 127 and 2 bytes for
        // 128 to 16383. Any negative value takes 10 bytes, because negatives are sign-extended to
        // 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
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
      // The loop stops when ReadTag returns 0 at the end of the input. Fields that are missing
      // from the input keep whatever value the instance already held.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for fields this class does not know land here and are skipped without an error.
          // So does a known number sent with a different wire type, such as 18 for field 2.
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            Id = input.ReadInt32();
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
