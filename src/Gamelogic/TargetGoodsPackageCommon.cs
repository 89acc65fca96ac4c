/*
 * Defines three messages about a resonance site. The first is a record pairing a hero ID with a
 * seconds count. The second is a request with a site number, a bool flag and a hero ID. The third
 * is a reply that returns a status, the site number and a nested record. All three use the same
 * CalculateSize, WriteTo and MergeFrom scheme over the protocol buffer wire format, omit default
 * values and skip unknown tags. Because the reply embeds ResonanceSiteRecord, its size and write
 * paths reach the record's own CalculateSize and WriteTo through the stream helpers.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Record message with two int32 varint fields. Its tag 8 is field 1 and tag 16 is field 2.
  /// </summary>
  public sealed class ResonanceSiteRecord : pb::IMessage {
    private static readonly pb::MessageParser<ResonanceSiteRecord> _parser = new pb::MessageParser<ResonanceSiteRecord>(() => new ResonanceSiteRecord());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResonanceSiteRecord> Parser { get { return _parser; } }
    
    public const int UserHeroIdFieldNumber = 1;
    private int userHeroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    public const int LeftSecFieldNumber = 2;
    /// <summary>
    /// Zero cannot be told apart from unset: WriteTo omits it and a reader gets 0 either way.
    /// </summary>
    private int leftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Default zero values are not written, so a record with both fields at 0 encodes to zero
      // bytes.
      if (UserHeroId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroId);
      }
      if (LeftSec != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      // A negative value costs 10 bytes as a sign-extended varint. For example, LeftSec = -1 adds
      // 11 here.
      if (LeftSec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returning 0 marks the end of the record, either at the end of the stream or at the
      // length limit that an enclosing ReadMessage set.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserHeroId = input.ReadInt32();
            break;
          }
          case 16: {
            LeftSec = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request message with three varint fields: an int32 at 1, a bool at 2 and an int32 at 3.
  /// </summary>
  public sealed class ReqUpdateResonanceInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpdateResonanceInfo> _parser = new pb::MessageParser<ReqUpdateResonanceInfo>(() => new ReqUpdateResonanceInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUpdateResonanceInfo> Parser { get { return _parser; } }
    
    public const int ResonanceSiteFieldNumber = 1;
    private int resonanceSite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceSite {
      get { return resonanceSite_; }
      set {
        resonanceSite_ = value;
      }
    }

    public const int IsAddResonanceFieldNumber = 2;
    private bool isAddResonance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAddResonance {
      get { return isAddResonance_; }
      set {
        isAddResonance_ = value;
      }
    }

    public const int HeroIdFieldNumber = 3;
    private int heroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroId {
      get { return heroId_; }
      set {
        heroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResonanceSite != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ResonanceSite);
      }
      // The flag is written only when true, as tag 16 followed by the byte 1.
      if (IsAddResonance != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsAddResonance);
      }
      if (HeroId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(HeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ResonanceSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceSite);
      }
      if (IsAddResonance != false) {
        // A bool always takes one byte, so a true flag costs 2 bytes in total.
        size += 1 + 1;
      }
      if (HeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags 8, 16 and 24 map to fields 1, 2 and 3. Any other tag, including a length-delimited
      // form of these fields, is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ResonanceSite = input.ReadInt32();
            break;
          }
          case 16: {
            IsAddResonance = input.ReadBool();
            break;
          }
          case 24: {
            HeroId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply message. Field 1 is a status message, field 2 is an int32 site number and field 3 is a
  /// nested ResonanceSiteRecord.
  /// </summary>
  public sealed class ResUpdateResonanceInfo : pb::IMessage {
    private static readonly pb::MessageParser<ResUpdateResonanceInfo> _parser = new pb::MessageParser<ResUpdateResonanceInfo>(() => new ResUpdateResonanceInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResUpdateResonanceInfo> Parser { get { return _parser; } }
    
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int ResonanceSiteFieldNumber = 2;
    private int resonanceSite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceSite {
      get { return resonanceSite_; }
      set {
        resonanceSite_ = value;
      }
    }

    public const int ResonanceInfoFieldNumber = 3;
    /// <summary>
    /// Starts null and is written only when assigned, so a reply can carry a status without a
    /// record.
    /// </summary>
    private global::Gamelogic.ResonanceSiteRecord resonanceInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResonanceSiteRecord ResonanceInfo {
      get { return resonanceInfo_; }
      set {
        resonanceInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A site number of 0 is omitted, so a reader cannot tell it from a missing value.
      if (ResonanceSite != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ResonanceSite);
      }
      if (resonanceInfo_ != null) {
        // The record is written as tag 26, a length prefix and the record's bytes. For example,
        // UserHeroId 5 and LeftSec 60 encode as 4 bytes (08 05 10 3C), so the field takes 1 + 1 +
        // 4 = 6 bytes.
        output.WriteRawTag(26);
        output.WriteMessage(ResonanceInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ResonanceSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceSite);
      }
      if (resonanceInfo_ != null) {
        // This must match the 6-byte total WriteTo produces for the same record, or the reply's
        // length prefix in any enclosing message will be wrong.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResonanceInfo);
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
            // Lazily creates the status the first time tag 10 appears. A repeat merges into the
            // same instance.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ResonanceSite = input.ReadInt32();
            break;
          }
          case 26: {
            // The record is merged in place, so two tag-26 entries combine: any field present in
            // the second overwrites the first, and absent fields keep earlier values.
            if (resonanceInfo_ == null) {
              resonanceInfo_ = new global::Gamelogic.ResonanceSiteRecord();
            }
            input.ReadMessage(resonanceInfo_);
            break;
          }
        }
      }
    }
  }
  #endregion


}

#endregion Designer generated code
