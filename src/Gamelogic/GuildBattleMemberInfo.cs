/*
 * Carries one guild member's summary (id, name, icon id, level, power and a ShortType value) and
 * reads and writes it in the Protocol Buffers wire format. WriteTo and CalculateSize apply the
 * same skip-if-default test to each of the six fields, so the computed size matches the written
 * bytes. MergeFrom assigns fields by tag and ignores unrecognised ones. ResGuildBattleMembersPage
 * decodes each entry of its member list through the static Parser.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class GuildBattleMemberInfo : pb::IMessage
    {
        /// <summary>
        /// One parser serves every decode; its factory gives each parse a new instance, so entries
        /// added to a member list never share state.
        /// </summary>
        private static readonly pb::MessageParser<GuildBattleMemberInfo> _parser = new pb::MessageParser<GuildBattleMemberInfo>(() => new GuildBattleMemberInfo());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<GuildBattleMemberInfo> Parser { get { return _parser; } }

        /// <summary>Field number for the "UserID" field.</summary>
        public const int UserIDFieldNumber = 1;
        private long userID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long UserID {
          get { return userID_; }
          set {
            userID_ = value;
          }
        }

        /// <summary>Field number for the "Name" field.</summary>
        public const int NameFieldNumber = 2;
        /// <summary>
        /// Initialised to empty and guarded by CheckNotNull in the setter, so the Name.Length
        /// checks in WriteTo and CalculateSize never see null.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "IconId" field.</summary>
        public const int IconIdFieldNumber = 3;
        private string iconId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string IconId {
          get { return iconId_; }
          set {
            iconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

        /// <summary>Field number for the "ShortType" field.</summary>
        public const int ShortTypeFieldNumber = 6;
        private int shortType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ShortType {
          get { return shortType_; }
          set {
            shortType_ = value;
          }
        }

        /// <summary>
        /// Fields go out in field-number order with one-byte tags (8, 18, 26, 32, 40, 48). A field
        /// equal to 0 or the empty string is left out, and a reader restores it as the same
        /// default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (UserID != 0L) {
            output.WriteRawTag(8);
            output.WriteInt64(UserID);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Name);
          }
          if (IconId.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(IconId);
          }
          if (Level != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(Level);
          }
          if (Power != 0L) {
            output.WriteRawTag(40);
            output.WriteInt64(Power);
          }
          // ShortType is an int32 varint; a negative value is sign-extended to ten bytes.
          if (ShortType != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(ShortType);
          }
        }

        /// <summary>
        /// Adds one tag byte plus the encoded value for each present field. Example: UserID 5,
        /// Level 10 and Power 1000 give (1 + 1) + (1 + 1) + (1 + 2) = 7 bytes, as 1000 needs a
        /// two-byte varint.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (UserID != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (IconId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(IconId);
          }
          if (Level != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
          }
          if (Power != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Power);
          }
          if (ShortType != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShortType);
          }
          return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0. A field seen twice keeps its last value, and unknown tags
        /// fall to SkipLastField, so extra fields don't stop the parse.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                UserID = input.ReadInt64();
                break;
              }
              case 18: {
                Name = input.ReadString();
                break;
              }
              case 26: {
                IconId = input.ReadString();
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
                ShortType = input.ReadInt32();
                break;
              }
            }
          }
        }
    }
}
