/*
 * Carries a request naming a user, an enemy user and an int key as a protobuf message. Empty
 * strings and a zero key are not written, so a receiver sees them as defaults rather than as
 * distinct values. MergeFrom restores the fields by reading tags 10, 18 and 24 and skips any other
 * tag.
 */
using pb = global::Google.Protobuf;
namespace Gamelogic {

  public sealed class ReqGuildBattleSelectOne : pb::IMessage {
    private static readonly pb::MessageParser<ReqGuildBattleSelectOne> _parser = new pb::MessageParser<ReqGuildBattleSelectOne>(() => new ReqGuildBattleSelectOne());

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws on null, which keeps the Length checks below safe to call.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int EnemyUserIdFieldNumber = 2;
    private string enemyUserId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyUserId {
      get { return enemyUserId_; }
      set {
        enemyUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int KeyFieldNumber = 3;
    private int key_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Key {
      get { return key_; }
      set {
        key_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildBattleSelectOne> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (EnemyUserId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(EnemyUserId);
      }
      if (Key != 0) {
        // Tag 24 is field 3 as a varint, (3 << 3) | 0; a key of 0 is left out and reads back the
        // same as a key that was never set.
        output.WriteRawTag(24);
        output.WriteInt32(Key);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // The size counts the tag byte, the length prefix and the UTF-8 bytes: a user id of ten
        // ASCII characters adds 1 + 1 + 10 = 12.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (EnemyUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyUserId);
      }
      if (Key != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Key);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input; a repeated tag overwrites the earlier value.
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
            EnemyUserId = input.ReadString();
            break;
          }
          case 24: {
            Key = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
