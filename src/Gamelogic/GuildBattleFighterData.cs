/*
 * Holds one fighter's record for a guild battle and converts it to and from the Protocol Buffers
 * wire format. WriteTo emits the eight fields in field-number order and skips any field still at
 * its default of zero or the empty string. CalculateSize applies the same skip rules, so its count
 * matches the bytes WriteTo produces; any change to one must be made in the other. MergeFrom reads
 * tags until the stream reports 0 and assigns each known field, so reading into an existing
 * instance overwrites only the fields present in the input.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class GuildBattleFighterData : pb::IMessage
    {
        /// <summary>
        /// Shared by every parse; the factory lambda gives each parse its own new instance, and
        /// ResGetGuildBattleEnemyData's list codecs use this parser for every fighter element.
        /// </summary>
        private static readonly pb::MessageParser<GuildBattleFighterData> _parser = new pb::MessageParser<GuildBattleFighterData>(() => new GuildBattleFighterData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<GuildBattleFighterData> Parser { get { return _parser; } }

        /// <summary>Field number for the "UserId" field.</summary>
        public const int UserIdFieldNumber = 1;
        private long userId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long UserId {
          get { return userId_; }
          set {
            userId_ = value;
          }
        }

        /// <summary>Field number for the "UserName" field.</summary>
        public const int UserNameFieldNumber = 2;
        /// <summary>
        /// Starts empty rather than null, so WriteTo and CalculateSize can read Length without a
        /// null check; the setter keeps that invariant by rejecting null through CheckNotNull.
        /// </summary>
        private string userName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserName {
          get { return userName_; }
          set {
            userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "UserIconId" field.</summary>
        public const int UserIconIdFieldNumber = 3;
        /// <summary>
        /// Same non-null invariant as UserName; an empty icon id is never written to the wire.
        /// </summary>
        private string userIconId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserIconId {
          get { return userIconId_; }
          set {
            userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "Level" field.</summary>
        public const int LevelFieldNumber = 4;
        private int level_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Level {
          get { return level_; }
          set {
            level_ = value;
          }
        }

        /// <summary>Field number for the "Power" field.</summary>
        public const int PowerFieldNumber = 5;
        private long power_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long Power {
          get { return power_; }
          set {
            power_ = value;
          }
        }

        /// <summary>Field number for the "AttackRemainder" field.</summary>
        public const int AttackRemainderFieldNumber = 6;
        private int attackRemainder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int AttackRemainder {
          get { return attackRemainder_; }
          set {
            attackRemainder_ = value;
          }
        }

        /// <summary>Field number for the "GuardRemainder" field.</summary>
        public const int GuardRemainderFieldNumber = 7;
        private int guardRemainder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int GuardRemainder {
          get { return guardRemainder_; }
          set {
            guardRemainder_ = value;
          }
        }

        /// <summary>Field number for the "GetScore" field.</summary>
        public const int GetScoreFieldNumber = 8;
        private int getScore_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int GetScore {
          get { return getScore_; }
          set {
            getScore_ = value;
          }
        }

        /// <summary>
        /// Each raw tag is the field number shifted left three bits plus the wire type. 8 is field
        /// 1 as a varint, 18 and 26 are fields 2 and 3 as length-delimited strings, and 32 to 64
        /// step by 8 for varint fields 4 to 8. A field left out because it is zero reads back as
        /// its default anyway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (UserId != 0L) {
            output.WriteRawTag(8);
            output.WriteInt64(UserId);
          }
          if (UserName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(UserName);
          }
          if (UserIconId.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(UserIconId);
          }
          // Level and the other int32 fields are written as plain varints; a negative value is
          // sign-extended and takes ten bytes, against one byte for 1 to 127.
          if (Level != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(Level);
          }
          if (Power != 0L) {
            output.WriteRawTag(40);
            output.WriteInt64(Power);
          }
          if (AttackRemainder != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(AttackRemainder);
          }
          if (GuardRemainder != 0) {
            output.WriteRawTag(56);
            output.WriteInt32(GuardRemainder);
          }
          if (GetScore != 0) {
            output.WriteRawTag(64);
            output.WriteInt32(GetScore);
          }
        }

        /// <summary>
        /// Every field number is below 16, so each tag fits in one byte, hence the 1 added per
        /// present field. Example: UserId 300 and UserName "ab" with all else default give (1 + 2)
        /// + (1 + 1 + 2) = 7 bytes, since 300 needs a two-byte varint and a string adds a one-byte
        /// length prefix.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (UserId != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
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
          if (Power != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Power);
          }
          if (AttackRemainder != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttackRemainder);
          }
          if (GuardRemainder != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuardRemainder);
          }
          if (GetScore != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GetScore);
          }
          return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0, which marks the end of the input or of the current
        /// length-limited sub-message. A scalar tag seen twice overwrites the earlier value, so the
        /// last one wins.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              // Unknown tags, including known field numbers arriving with an unexpected wire type,
              // are skipped rather than failing, so input carrying extra fields still parses.
              default:
                input.SkipLastField();
                break;
              case 8: {
                UserId = input.ReadInt64();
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
              case 40: {
                Power = input.ReadInt64();
                break;
              }
              case 48: {
                AttackRemainder = input.ReadInt32();
                break;
              }
              case 56: {
                GuardRemainder = input.ReadInt32();
                break;
              }
              case 64: {
                GetScore = input.ReadInt32();
                break;
              }
            }
          }
        }
    }
}
