/*
 * Defines one protobuf message for a guild record: an int id, a name string and four more ints,
 * encoded by hand with Google.Protobuf. WriteTo skips zeros and an empty name, and CalculateSize
 * mirrors those checks byte for byte. MergeFrom reads tags until the stream ends, lets later
 * values overwrite earlier ones, and skips unknown tags.
 */
using Google.Protobuf;
namespace Gamelogic {
  public sealed class GuildSimpleData : IMessage {
    public const int GuildIdFieldNumber = 1;
    private int guildId_;
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so Name.Length in WriteTo and CalculateSize is
    /// safe to read on a fresh instance.
    /// </summary>
    private string name_ = "";
    public const int IconIdFieldNumber = 3;
    private int iconId_;
    public const int PositionFieldNumber = 4;
    private int position_;
    public const int LevelFieldNumber = 5;
    private int level_;
    public const int RankFieldNumber = 6;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<GuildSimpleData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an ArgumentNullException. "No name" is represented by an empty
        // string instead.
        name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GuildId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GuildId);
      }
      // An empty string is the proto3 default and is not written. After a round trip, it cannot be
      // told apart from an absent name.
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      if (Position != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Position);
      }
      if (Level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Level);
      }
      if (Rank != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Rank);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (GuildId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(GuildId);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts a varint length prefix plus the UTF-8 bytes. For "abc" that is
        // 1 + 3 = 4, or 5 with the tag byte. Non-ASCII characters take two or more bytes each.
        serodata += 1 + CodedOutputStream.ComputeStringSize(Name);
      }
      if (IconId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (Position != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(Position);
      }
      if (Level != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Rank != 0) {
        // A negative int32 costs 10 payload bytes, because it is sign-extended to 64 bits.
        serodata += 1 + CodedOutputStream.ComputeInt32Size(Rank);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GuildId = input.ReadInt32();
            break;
          }
          case 18: {
            // The value goes through the Name setter, so parsed text obeys the same non-null rule
            // as assigned text.
            Name = input.ReadString();
            break;
          }
          case 24: {
            IconId = input.ReadInt32();
            break;
          }
          case 32: {
            Position = input.ReadInt32();
            break;
          }
          case 40: {
            Level = input.ReadInt32();
            break;
          }
          case 48: {
            Rank = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// ParseFrom on this parser creates a new GuildSimpleData and runs MergeFrom on it.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<GuildSimpleData> _parser = new Google.Protobuf.MessageParser<GuildSimpleData>(() => new GuildSimpleData());
  }
}
