/*
 * Encodes and decodes two protobuf messages through Google.Protobuf's coded streams: one player
 * shown to others and one hero in that player's team. For each field, WriteTo writes a one-byte
 * tag and then the value, but only when the value is not 0 or empty. CalculateSize adds up the
 * same bytes under the same conditions. MergeFrom reads tags until the input ends, assigns each
 * known field and skips anything else. The two classes share no state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// One hero shown in another player's team: template id, team slot and level.
  /// </summary>
  public sealed class ShowUserHeroInfo : pb::IMessage {
    /// <summary>
    /// Parser builds each decoded message from this factory, so decoding starts from an instance
    /// whose fields all hold their defaults.
    /// </summary>
    private static readonly pb::MessageParser<ShowUserHeroInfo> _parser = new pb::MessageParser<ShowUserHeroInfo>(() => new ShowUserHeroInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShowUserHeroInfo> Parser { get { return _parser; } }

    public ShowUserHeroInfo() {
    }

    /// <summary>
    /// The field number and the wire type together make the tag: field 1 with wire type 0 (varint)
    /// is 1 &lt;&lt; 3 | 0 = 8, which WriteTo writes and MergeFrom matches.
    /// </summary>
    public const int HeroBaseIDFieldNumber = 1;
    private int heroBaseID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseID {
      get { return heroBaseID_; }
      set {
        heroBaseID_ = value;
      }
    }

    public const int TeamPosIdFieldNumber = 2;
    private int teamPosId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamPosId {
      get { return teamPosId_; }
      set {
        teamPosId_ = value;
      }
    }

    public const int LevelFieldNumber = 3;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero value is not written at all, so the reader finds the field absent and keeps 0; a
      // zero cannot be told apart from a field that was never set.
      if (HeroBaseID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseID);
      }
      // Tag 16 is field 2 as a varint (2 << 3 = 16), and tag 24 below is field 3 (3 << 3 = 24).
      if (TeamPosId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TeamPosId);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo writes, field by field under the same conditions.
      // Each term is one tag byte plus the varint length: Level 5 takes 1 + 1 = 2 bytes, Level 300
      // takes 1 + 2 = 3, and a negative int32 takes 1 + 10.
      int size = 0;
      if (HeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseID);
      }
      if (TeamPosId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamPosId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop. A field that appears
      // twice keeps its last value, and a field missing from the input keeps whatever this
      // instance held before.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag not listed below is stepped over by its wire type instead of failing the
            // parse, so extra fields in the input do not stop decoding.
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseID = input.ReadInt32();
            break;
          }
          case 16: {
            TeamPosId = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Another player as shown in records: id, name, icon display data, level and guild.
  /// </summary>
  public sealed class ShowUserInfo : pb::IMessage {
    private static readonly pb::MessageParser<ShowUserInfo> _parser = new pb::MessageParser<ShowUserInfo>(() => new ShowUserInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShowUserInfo> Parser { get { return _parser; } }

    public ShowUserInfo() {
    }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// String fields start empty, not null, and the setters below throw ArgumentNullException on
    /// null, so WriteTo can read Length without a null check.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserNameFieldNumber = 2;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIconIdFieldNumber = 3;
    private string userIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserIconId {
      get { return userIconId_; }
      set {
        userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public const int GuildNameFieldNumber = 5;
    private string guildName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Strings use wire type 2 (length-delimited): tag 10 is field 1 (1 << 3 | 2), 18 is field 2,
      // 26 is field 3 and 42 is field 5. Level uses 32, which is field 4 as a varint.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserName);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UserIconId);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (GuildName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(GuildName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a UserId of "abc"
        // adds 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (UserIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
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
            UserId = input.ReadString();
            break;
          }
          case 18: {
            UserName = input.ReadString();
            break;
          }
          case 26: {
            UserIconId = input.ReadString();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
          case 42: {
            GuildName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
