/*
 * Holds one guild entry as a protobuf message: a 64-bit id, an int icon id and a name. WriteTo and
 * CalculateSize check the fields in the same order and leave out any at its default. MergeFrom
 * reads tags 8, 16 and 26 until the stream ends and skips the rest.
 */
using pb = global::Google.Protobuf;
namespace Gamelogic {

  public sealed class BattleGuildRecordData : pb::IMessage {
    private static readonly pb::MessageParser<BattleGuildRecordData> _parser = new pb::MessageParser<BattleGuildRecordData>(() => new BattleGuildRecordData());

    public const int GuildIdFieldNumber = 1;
    private long guildId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }
    public const int IconIdFieldNumber = 2;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }
    public const int GuildNameFieldNumber = 3;
    private string guildName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BattleGuildRecordData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GuildId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GuildId);
      }
      if (IconId != 0) {
        // Tag 16 is field 2 as a varint, (2 << 3) | 0; the icon id is an int here, while
        // BattleFightRecordData carries its icon ids as strings.
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      if (GuildName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GuildName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GuildId != 0L) {
        // GuildId is a 64-bit varint: a value below 128 takes one byte and a negative id takes
        // ten, so this field adds between 2 and 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (GuildName.Length != 0) {
        // The term is one tag byte plus the length prefix plus the UTF-8 bytes; a five-letter
        // ASCII name adds 1 + 1 + 5 = 7.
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
            // An unknown tag is skipped rather than rejected, so extra fields do not fail the
            // parse.
            input.SkipLastField();
            break;
          case 8: {
            GuildId = input.ReadInt64();
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          case 26: {
            GuildName = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
