/*
 * Response to a guild tech reset, holding a nested ReqStatus message, the tech job ID, several
 * amounts (ReturnGold, ReturnGuildGoid, Goid as a double, Diamond) and an optional nested
 * GoodData. Scalar fields are written only when non-zero and message fields only when non-null.
 * MergeFrom reads them back by tag and creates nested instances the first time their tag appears.
 * WriteTo and CalculateSize must list the same fields under the same conditions, because any
 * length prefix written for this message, as WriteMessage does, comes from CalculateSize.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGuildTechReset : pb::IMessage {
  private static readonly pb::MessageParser<ResGuildTechReset> _parser = new pb::MessageParser<ResGuildTechReset>(() => new ResGuildTechReset());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGuildTechReset> Parser { get { return _parser; } }
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null until it is set or read. Null means absent, so WriteTo and CalculateSize skip field 1
  /// entirely.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int TechJobIDFieldNumber = 2;
  private int techJobID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TechJobID {
    get { return techJobID_; }
    set {
      techJobID_ = value;
    }
  }

  public const int ReturnGoldFieldNumber = 3;
  private int returnGold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReturnGold {
    get { return returnGold_; }
    set {
      returnGold_ = value;
    }
  }

  public const int ReturnGuildGoidFieldNumber = 4;
  private int returnGuildGoid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReturnGuildGoid {
    get { return returnGuildGoid_; }
    set {
      returnGuildGoid_ = value;
    }
  }

  public const int GoidFieldNumber = 5;
  private double goid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Goid {
    get { return goid_; }
    set {
      goid_ = value;
    }
  }

  public const int GuildCoinFieldNumber = 6;
  private GoodData guildCoin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GoodData GuildCoin {
    get { return guildCoin_; }
    set {
      guildCoin_ = value;
    }
  }

  public const int DiamondFieldNumber = 7;
  private int diamond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Diamond {
    get { return diamond_; }
    set {
      diamond_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (TechJobID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TechJobID);
    }
    if (ReturnGold != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ReturnGold);
    }
    if (ReturnGuildGoid != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(ReturnGuildGoid);
    }
    if (Goid != 0D) {
      // 41 is field 5 with wire type 1 (fixed 64-bit), so the double takes exactly eight bytes
      // after its tag, matching the 1 + 8 in CalculateSize.
      output.WriteRawTag(41);
      output.WriteDouble(Goid);
    }
    if (guildCoin_ != null) {
      output.WriteRawTag(50);
      // GuildCoin goes out as length-prefixed field 6 (tag 50). An instance whose own size is zero
      // still costs two bytes.
      output.WriteMessage(GuildCoin);
    }
    if (Diamond != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Diamond);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (TechJobID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechJobID);
    }
    if (ReturnGold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReturnGold);
    }
    if (ReturnGuildGoid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReturnGuildGoid);
    }
    if (Goid != 0D) {
      size += 1 + 8;
    }
    if (guildCoin_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildCoin);
    }
    if (Diamond != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are skipped and not kept, including a field 5 sent with a different
          // wire type.
          input.SkipLastField();
          break;
        case 10: {
          if (reqStatus_ == null) {
            // Created the first time tag 10 appears and then merged into, so a second occurrence
            // combines with the first rather than replacing it.
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          TechJobID = input.ReadInt32();
          break;
        }
        case 24: {
          ReturnGold = input.ReadInt32();
          break;
        }
        case 32: {
          ReturnGuildGoid = input.ReadInt32();
          break;
        }
        case 41: {
          // ReadDouble takes exactly eight little-endian bytes. The case label 41 must stay paired
          // with the wire type used in WriteTo.
          Goid = input.ReadDouble();
          break;
        }
        case 50: {
          if (guildCoin_ == null) {
            guildCoin_ = new GoodData();
          }
          input.ReadMessage(guildCoin_);
          break;
        }
        case 56: {
          // Diamond is a plain int32 varint, so a negative value would occupy ten bytes on the
          // wire.
          Diamond = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}
