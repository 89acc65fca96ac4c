/*
 * Holds a member record and a response that carries a status, a list of those records and a long
 * named ImpeachTime. GuildMemberInfo stores only varint numbers and length-delimited strings.
 * ResGuildMembersPage embeds each record as a length-delimited sub-message through a static
 * FieldCodec built on GuildMemberInfo.Parser. Writing, sizing and parsing all go by field number,
 * and values at their default are left off the wire. Reading appends records to the existing list
 * instead of resetting it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  #region Messages
  public sealed class GuildMemberInfo : pb::IMessage {
    /// <summary>
    /// Factory-backed parser that the member-list codec below also uses to decode each list entry.
    /// </summary>
    private static readonly pb::MessageParser<GuildMemberInfo> _parser = new pb::MessageParser<GuildMemberInfo>(() => new GuildMemberInfo());

    /// <summary>Field number for the "UserID" field.</summary>
    public const int UserIDFieldNumber = 1;
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 3;
    private string iconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IconId {
      get { return iconId_; }
      set {
        iconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "Position" field.</summary>
    public const int PositionFieldNumber = 5;
    private int position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    /// <summary>Field number for the "LastOnlineLeft" field.</summary>
    public const int LastOnlineLeftFieldNumber = 6;
    private long lastOnlineLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastOnlineLeft {
      get { return lastOnlineLeft_; }
      set {
        lastOnlineLeft_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GuildMemberInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0: field 1 as a varint. Zero is the default and is not sent, so an id
      // of 0 reads back the same as an absent one.
      if (UserID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserID);
      }
      // Tags 18 and 26 are fields 2 and 3, length-delimited; empty strings are omitted.
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (IconId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(IconId);
      }
      // Tags 32, 40 and 48 are fields 4, 5 and 6 as varints. A negative int32 is sign-extended and
      // takes ten bytes.
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (Position != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Position);
      }
      if (LastOnlineLeft != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LastOnlineLeft);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID != 0L) {
        // Varints hold seven bits per byte; for example, 300 needs 2 bytes, so this field costs 1
        // + 2 = 3.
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
      if (Position != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (LastOnlineLeft != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastOnlineLeft);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order; each case assigns by tag, and a later duplicate replaces
      // the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this type does not handle are consumed and dropped so the loop can go on to the
            // next field.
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
            Position = input.ReadInt32();
            break;
          }
          case 48: {
            LastOnlineLeft = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  public sealed class ResGuildMembersPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildMembersPage> _parser = new pb::MessageParser<ResGuildMembersPage>(() => new ResGuildMembersPage());
    /// <summary>
    /// Each list element is written with tag 18 (field 2, length-delimited), then its length, then
    /// its own GuildMemberInfo encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GuildMemberInfo> _repeated_memberList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.GuildMemberInfo.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers fill or clear this same list instead
    /// of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GuildMemberInfo> memberList_ = new pbc::RepeatedField<global::Gamelogic.GuildMemberInfo>();

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "MemberList" field.</summary>
    public const int MemberListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GuildMemberInfo> MemberList {
      get { return memberList_; }
    }

    /// <summary>Field number for the "ImpeachTime" field.</summary>
    public const int ImpeachTimeFieldNumber = 3;
    private long impeachTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ImpeachTime {
      get { return impeachTime_; }
      set {
        impeachTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildMembersPage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status is written only when an instance is set; a null status adds no bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes one tag-18 entry per element in list order. An empty list writes nothing.
      memberList_.WriteTo(output, _repeated_memberList_codec);
      // Tag 24 is (3 << 3) | 0: field 3 as a varint, omitted when 0.
      if (ImpeachTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(ImpeachTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Sums the tag, length prefix and body size of every element, matching what WriteTo emits.
      size += memberList_.CalculateSize(_repeated_memberList_codec);
      if (ImpeachTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ImpeachTime);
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
            // A status that is already present is merged into, not replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends the decoded member. Entries already in the list are kept, so merging two
            // inputs into one instance yields the members of both.
            memberList_.AddEntriesFrom(input, _repeated_memberList_codec);
            break;
          }
          case 24: {
            ImpeachTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}
