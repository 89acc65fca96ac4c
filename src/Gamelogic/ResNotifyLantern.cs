/*
 * Marquee notification with a level, a user name, a guild name and an extra display value, carried
 * as protobuf fields 1 to 4. WriteTo skips zeros and empty strings, and CalculateSize counts
 * exactly what WriteTo emits. MergeFrom sets each field from its tag, so a message with every
 * field at its default encodes to zero bytes and parses back unchanged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///跑马灯通知
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ResNotifyLantern : pb::IMessage {
    /// <summary>
    /// Both strings start empty, never null, because the setters reject null.
    /// </summary>
    private string userName_ = "";
    private string guildName_ = "";

    private static readonly pb::MessageParser<ResNotifyLantern> _parser = new pb::MessageParser<ResNotifyLantern>(() => new ResNotifyLantern());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResNotifyLantern> Parser { get { return _parser; } }

    /// <summary>Field number for the "lantern_type" field.</summary>
    public const int LanternTypeFieldNumber = 1;
    private int lanternType_;
    /// <summary>
    ///几级通知
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LanternType {
      get { return lanternType_; }
      set {
        lanternType_ = value;
      }
    }

    /// <summary>Field number for the "user_name" field.</summary>
    public const int UserNameFieldNumber = 2;
    /// <summary>
    ///用户名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. An empty string clears the name and
        // keeps it off the wire.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "guild_name" field.</summary>
    public const int GuildNameFieldNumber = 3;
    /// <summary>
    ///公会名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ex_show" field.</summary>
    public const int ExShowFieldNumber = 4;
    private int exShow_;
    /// <summary>
    ///字属性 英雄 宝箱类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExShow {
      get { return exShow_; }
      set {
        exShow_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A LanternType of 0 is not sent, and a receiver reads it back as 0, the same as absent.
      if (LanternType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(LanternType);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserName);
      }
      if (GuildName.Length != 0) {
        // 26 is field 3 with wire type 2 (length-delimited).
        output.WriteRawTag(26);
        output.WriteString(GuildName);
      }
      if (ExShow != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ExShow);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LanternType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LanternType);
      }
      if (UserName.Length != 0) {
        // Example: a user name of 4 ASCII characters adds 1 tag byte + 1 length byte + 4 = 6
        // bytes. Past 127 bytes of UTF-8 the length prefix grows to 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
      }
      if (ExShow != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExShow);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Unrecognised tags are skipped. If a field repeats, the later value overwrites the earlier
      // one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LanternType = input.ReadInt32();
            break;
          }
          case 18: {
            UserName = input.ReadString();
            break;
          }
          case 26: {
            GuildName = input.ReadString();
            break;
          }
          case 32: {
            // ExShow is read as a plain int32. No range is checked here, so any value is accepted.
            ExShow = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion
