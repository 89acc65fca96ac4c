/*
 * Carries a friend's detail reply: a ReqStatus, an int power value, a guild name, a FriendData
 * message and a list of ShowUserHeroInfo entries, as protobuf fields 1 to 5. WriteTo emits them in
 * field order and skips null messages, zero power and an empty name. It always passes the hero
 * list to its codec, which writes nothing when the list is empty. CalculateSize applies the same
 * checks so its total matches the written bytes. MergeFrom merges nested messages into lazily
 * created instances, overwrites scalars and appends heroes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResFriendDetailInfo : pb::IMessage {
    private static readonly pb::MessageParser<ResFriendDetailInfo> _parser = new pb::MessageParser<ResFriendDetailInfo>(() => new ResFriendDetailInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFriendDetailInfo> Parser { get { return _parser; } }

    public ResFriendDetailInfo() {
    }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int UserPowerFieldNumber = 2;
    /// <summary>
    /// Zero is not written. A negative power is sign-extended and costs 10 bytes as a varint.
    /// </summary>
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
    /// The setter's check keeps this non-null, so the Length tests below never meet a null.
    /// </summary>
    private string guildName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int FriendDataFieldNumber = 4;
    private global::Gamelogic.FriendData friendData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FriendData FriendData {
      get { return friendData_; }
      set {
        friendData_ = value;
      }
    }

    public const int HeroListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2. Each hero is written as its own tag, length and message
    /// bytes, one group per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(42U, global::Gamelogic.ShowUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroList {
      get { return heroList_; }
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
        // Tags 26, 34 and 42 are fields 3, 4 and 5, all length-delimited.
        output.WriteRawTag(26);
        output.WriteString(GuildName);
      }
      if (friendData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(FriendData);
      }
      heroList_.WriteTo(output, _repeated_heroList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserPower != 0) {
        // Varint size of the power: a value of 100 takes 1 byte, so this adds 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPower);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
      }
      if (friendData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FriendData);
      }
      // Sums the tag, length prefix and body of every hero; an empty list adds 0.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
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
            GuildName = input.ReadString();
            break;
          }
          case 34: {
            // FriendData is created only when tag 34 arrives. A second tag 34 in the same input
            // merges into the same object instead of replacing it.
            if (friendData_ == null) {
              friendData_ = new global::Gamelogic.FriendData();
            }
            input.ReadMessage(friendData_);
            break;
          }
          case 42: {
            // Each tag 42 appends one parsed hero, so heroes from earlier reads stay in the list.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
