/*
 * Holds one guild's battle summary (ID, icon, name, power and score) and converts it to and from
 * the protobuf wire format. WriteTo and CalculateSize walk the same five fields in the same order
 * with the same zero checks, so the size reported matches the bytes written. MergeFrom reads tags
 * until the stream ends and assigns each known field. Fields left at zero or empty are omitted on
 * write and read back as those same defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class GuildBattleBaseInfo : pb::IMessage {
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh instance, which MergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<GuildBattleBaseInfo> _parser = new pb::MessageParser<GuildBattleBaseInfo>(() => new GuildBattleBaseInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GuildBattleBaseInfo> Parser { get { return _parser; } }
  public const int GuildIDFieldNumber = 1;
  private long guildID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long GuildID {
    get { return guildID_; }
    set {
      guildID_ = value;
    }
  }

  public const int IconFieldNumber = 2;
  private int icon_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Icon {
    get { return icon_; }
    set {
      icon_ = value;
    }
  }

  public const int NameFieldNumber = 3;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws on null, so WriteTo and CalculateSize can read Name.Length without a
      // null check.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int PowerFieldNumber = 4;
  private long power_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Power {
    get { return power_; }
    set {
      power_ = value;
    }
  }

  public const int ScoreFieldNumber = 5;
  private int score_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Score {
    get { return score_; }
    set {
      score_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (GuildID != 0L) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). Every tag in this
      // class fits in one byte, which is the 1 added per field in CalculateSize.
      output.WriteRawTag(8);
      output.WriteInt64(GuildID);
    }
    if (Icon != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Icon);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (Power != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(Power);
    }
    if (Score != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Score);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GuildID != 0L) {
      // Example: a GuildID of 300 is a two-byte varint, so this adds 1 + 2 = 3. A negative long
      // takes ten bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildID);
    }
    if (Icon != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Icon);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Power != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Power);
    }
    if (Score != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and dropped, so fields this class does not declare are lost
          // on a read-and-rewrite. A known field repeated in the stream keeps its last value.
          input.SkipLastField();
          break;
        case 8: {
          GuildID = input.ReadInt64();
          break;
        }
        case 16: {
          Icon = input.ReadInt32();
          break;
        }
        case 26: {
          Name = input.ReadString();
          break;
        }
        case 32: {
          Power = input.ReadInt64();
          break;
        }
        case 40: {
          Score = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}
