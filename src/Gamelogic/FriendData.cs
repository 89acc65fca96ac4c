/*
 * Holds the friend messages in Google.Protobuf form: a recommend-list entry, a friend with ticket
 * state, a request naming one friend, and a page reply wrapping a status and a friend list. Each
 * class writes its set fields with WriteTo, sizes them with CalculateSize and reads them back with
 * MergeFrom, all keyed by the same tag numbers, so a field added to one of the three must be added
 * to the other two. Parsing goes through each class's static Parser, which builds a fresh instance
 * and merges the input into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// A player in the request or recommend list; LastOnlineLeft is in seconds.
  /// </summary>
  public sealed class PreFriendData : pb::IMessage {
    /// <summary>
    /// The factory makes a new empty message for each parse, so parsed messages start from defaults
    /// and share no state.
    /// </summary>
    private static readonly pb::MessageParser<PreFriendData> _parser = new pb::MessageParser<PreFriendData>(() => new PreFriendData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PreFriendData> Parser { get { return _parser; } }

    public PreFriendData() {
    }

    /// <summary>
    /// Field numbers become wire tags as number times 8 plus wire type: field 1 as a varint is tag
    /// 8, field 2 as a length-delimited string is tag 18, matching WriteTo and MergeFrom below.
    /// </summary>
    public const int UserIDFieldNumber = 1;
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }

    public const int UserNameFieldNumber = 2;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so with the "" start value the string
        // fields are never null and WriteTo can read their Length without a check.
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

    public const int UserLevelFieldNumber = 4;
    private int userLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserLevel {
      get { return userLevel_; }
      set {
        userLevel_ = value;
      }
    }

    /// <summary>
    /// As an int64 varint, a LastOnlineLeft below 128 takes one byte after the tag, and 3600 takes
    /// two.
    /// </summary>
    public const int LastOnlineLeftFieldNumber = 5;
    private long lastOnlineLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastOnlineLeft {
      get { return lastOnlineLeft_; }
      set {
        lastOnlineLeft_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field equal to its default (0, empty string, false) is not written at all and reads back
      // as that default, so zero cannot be told from absent.
      if (UserID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserID);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserName);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UserIconId);
      }
      if (UserLevel != 0) {
        // A negative UserLevel is written sign-extended as a ten-byte varint, so -1 costs 11 bytes
        // with its tag.
        output.WriteRawTag(32);
        output.WriteInt32(UserLevel);
      }
      if (LastOnlineLeft != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LastOnlineLeft);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each set field costs one tag byte plus its value's varint size: a UserID of 300 needs two
      // varint bytes, so it adds 3.
      if (UserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
      }
      if (UserName.Length != 0) {
        // A string costs its tag, a length prefix and its UTF-8 bytes: a UserName of "Ann" adds 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (UserIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
      }
      if (UserLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserLevel);
      }
      if (LastOnlineLeft != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastOnlineLeft);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field seen twice keeps
      // the later value, and fields absent from the input keep what the instance already held.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped, so a message carrying fields this class lacks still parses;
          // those fields are dropped.
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserID = input.ReadInt64();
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
            UserLevel = input.ReadInt32();
            break;
          }
          case 40: {
            LastOnlineLeft = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A friend: the PreFriendData fields plus ticket state (IsSend: sent to him today; Status 1 none, 2 received, 3 collected).
  /// </summary>
  public sealed class FriendData : pb::IMessage {
    private static readonly pb::MessageParser<FriendData> _parser = new pb::MessageParser<FriendData>(() => new FriendData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FriendData> Parser { get { return _parser; } }

    public FriendData() {
    }

    public const int UserIDFieldNumber = 1;
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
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

    public const int UserLevelFieldNumber = 4;
    private int userLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserLevel {
      get { return userLevel_; }
      set {
        userLevel_ = value;
      }
    }

    public const int LastOnlineLeftFieldNumber = 5;
    private long lastOnlineLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastOnlineLeft {
      get { return lastOnlineLeft_; }
      set {
        lastOnlineLeft_ = value;
      }
    }

    /// <summary>
    /// IsSend and Status follow the five fields FriendData shares with PreFriendData under the same
    /// numbers, so the first five tags read the same way in both.
    /// </summary>
    public const int IsSendFieldNumber = 6;
    private bool isSend_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSend {
      get { return isSend_; }
      set {
        isSend_ = value;
      }
    }

    public const int StatusFieldNumber = 7;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order; reading does not depend on order, since each case is
      // chosen by its tag.
      if (UserID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(UserID);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserName);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UserIconId);
      }
      if (UserLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UserLevel);
      }
      if (LastOnlineLeft != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LastOnlineLeft);
      }
      // Written only when true, as tag 48 and then one byte.
      if (IsSend != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsSend);
      }
      // A Status of 0 is skipped and reads back as 0; the values 1 to 3 each take one byte after
      // the tag.
      if (Status != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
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
      if (LastOnlineLeft != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastOnlineLeft);
      }
      if (IsSend != false) {
        // A bool always encodes as one byte, so no size call is needed: tag plus value is 2.
        size += 1 + 1;
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
          case 8: {
            UserID = input.ReadInt64();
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
            UserLevel = input.ReadInt32();
            break;
          }
          case 40: {
            LastOnlineLeft = input.ReadInt64();
            break;
          }
          case 48: {
            IsSend = input.ReadBool();
            break;
          }
          case 56: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Request acting on one friend (add, detail, tickets, fight).
  /// </summary>
  public sealed class ReqFriendOperation : pb::IMessage {
    private static readonly pb::MessageParser<ReqFriendOperation> _parser = new pb::MessageParser<ReqFriendOperation>(() => new ReqFriendOperation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqFriendOperation> Parser { get { return _parser; } }

    public ReqFriendOperation() {
    }

    /// <summary>
    /// Here the requester's id is a string, field 1 with tag 10, while the friend's id is an int64,
    /// field 2 with tag 16.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int FriendUserIDFieldNumber = 2;
    private long friendUserID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FriendUserID {
      get { return friendUserID_; }
      set {
        friendUserID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty UserId is skipped like any default, so such a request carries only the friend id.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // A FriendUserID of 0 is left out, and the receiver reads the same 0 as an unset id.
      if (FriendUserID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(FriendUserID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (FriendUserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FriendUserID);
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
          case 16: {
            FriendUserID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Friend list page.
  /// </summary>
  public sealed class ResGetFriendPageData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetFriendPageData> _parser = new pb::MessageParser<ResGetFriendPageData>(() => new ResGetFriendPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFriendPageData> Parser { get { return _parser; } }

    public ResGetFriendPageData() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A message field: null means absent, and it is written only when non-null.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FriendListFieldNumber = 2;
    /// <summary>
    /// The list is readonly and created empty, so callers add to FriendList rather than replace it;
    /// an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.FriendData> friendList_ = new pbc::RepeatedField<global::Gamelogic.FriendData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FriendData> FriendList {
      get { return friendList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each friend is written as its own tag 18 entry followed by its length and bytes, through
      // the codec declared below.
      friendList_.WriteTo(output, _repeated_friendList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The list's size counts one tag byte and a length prefix for each friend on top of its
      // body.
      size += friendList_.CalculateSize(_repeated_friendList_codec);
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
            // The status is created the first time its tag appears and merged into afterwards, so
            // a second status in the input merges its fields over the first instead of replacing
            // it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // AddEntriesFrom appends, so merging into a message that already holds friends adds to
            // them; each entry is parsed with FriendData.Parser.
            friendList_.AddEntriesFrom(input, _repeated_friendList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// The codec's tag 18 must equal field 2 with wire type 2, matching the case above; with any
    /// other tag, written entries would not be read back into the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.FriendData> _repeated_friendList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.FriendData.Parser);

  }

}

#endregion Designer generated code
