/*
 * Carries the result of a personal battle top-detail request as a protobuf message: a request
 * status, player identity and power figures, group and room names, and a list of hero display
 * entries. WriteTo and CalculateSize both visit fields 1 to 11 in order and skip defaults: a null
 * status, zero numbers and empty strings. MergeFrom overwrites single values, merges into an
 * existing status object and appends hero entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResGetPersonalBattleOldTopDetail : pb::IMessage {
    private static readonly pb::MessageParser<ResGetPersonalBattleOldTopDetail> _parser = new pb::MessageParser<ResGetPersonalBattleOldTopDetail>(() => new ResGetPersonalBattleOldTopDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetPersonalBattleOldTopDetail> Parser { get { return _parser; } }

    public ResGetPersonalBattleOldTopDetail() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Compared against null when writing, so the status is a nested message whose absence is shown
    /// by a null reference.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int UserPowerFieldNumber = 2;
    private int userPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserPower {
      get { return userPower_; }
      set {
        userPower_ = value;
      }
    }

    public const int GuildNameFieldNumber = 3;
    /// <summary>
    /// Strings start empty rather than null, which lets the Length checks in WriteTo and
    /// CalculateSize run without a null test.
    /// </summary>
    private string guildName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        // Assigning null throws ArgumentNullException from the protobuf precondition check, so the
        // empty-string invariant holds after construction too.
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIDFieldNumber = 4;
    /// <summary>
    /// A 64-bit id, written with WriteInt64 and left out when it equals 0L.
    /// </summary>
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }

    public const int UserNameFieldNumber = 5;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIconIdFieldNumber = 6;
    private string userIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserIconId {
      get { return userIconId_; }
      set {
        userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserLevelFieldNumber = 7;
    private int userLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserLevel {
      get { return userLevel_; }
      set {
        userLevel_ = value;
      }
    }

    public const int HeroListFieldNumber = 8;
    /// <summary>
    /// Codec for the repeated hero entries; 66 = (8 &lt;&lt; 3) | 2, so each element is written as
    /// its own length-delimited record under field 8.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(66, global::Gamelogic.ShowUserHeroInfo.Parser);
    /// <summary>
    /// The list is readonly and exposed without a setter; callers change its contents rather than
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroList {
      get { return heroList_; }
    }

    public const int SectionIdFieldNumber = 9;
    private int sectionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SectionId {
      get { return sectionId_; }
      set {
        sectionId_ = value;
      }
    }

    public const int GroupNameFieldNumber = 10;
    private string groupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GroupName {
      get { return groupName_; }
      set {
        groupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RoomNameFieldNumber = 11;
    private string roomName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomName {
      get { return roomName_; }
      set {
        roomName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserPower != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserPower);
      }
      if (GuildName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(GuildName);
      }
      if (UserID != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(UserID);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(UserName);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(UserIconId);
      }
      if (UserLevel != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(UserLevel);
      }
      // Writes one tagged record per element and nothing at all when the list is empty; no
      // emptiness check is needed here.
      heroList_.WriteTo(output, _repeated_heroList_codec);
      if (SectionId != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(SectionId);
      }
      if (GroupName.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(GroupName);
      }
      if (RoomName.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(RoomName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPower);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
      }
      if (UserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
      }
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (UserIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
      }
      if (UserLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserLevel);
      }
      // Adds the tag and length-prefixed size of every element; an empty list contributes 0.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      if (SectionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SectionId);
      }
      if (GroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupName);
      }
      if (RoomName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomName);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            UserPower = input.ReadInt32();
            break;
          }
          case 26: {
            // Assigning through the property keeps the null check; a later tag 26 in the same
            // input replaces the earlier name.
            GuildName = input.ReadString();
            break;
          }
          case 32: {
            UserID = input.ReadInt64();
            break;
          }
          case 42: {
            UserName = input.ReadString();
            break;
          }
          case 50: {
            UserIconId = input.ReadString();
            break;
          }
          case 56: {
            UserLevel = input.ReadInt32();
            break;
          }
          case 66: {
            // Adds parsed entries to the end of the existing list, so merging the same bytes twice
            // into one instance leaves every hero listed twice.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          case 72: {
            SectionId = input.ReadInt32();
            break;
          }
          case 82: {
            GroupName = input.ReadString();
            break;
          }
          case 90: {
            RoomName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
#endregion Designer generated code
