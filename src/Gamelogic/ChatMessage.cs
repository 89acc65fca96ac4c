/*
 * Serializes chat-room messages to and from the protobuf wire format: a room list reply, an
 * enter-room request and reply, a leave-room reply, a send-chat request and reply, a single-line
 * chat push, and a reply holding chat line ids. Each class pairs a static parser with
 * property-backed fields and three methods that must agree: CalculateSize predicts the bytes
 * WriteTo emits, and MergeFrom reads the same tags back. A field holding its proto3 default (empty
 * string, zero, null sub-message or empty list) is not written, so a reader gets the default back.
 * MergeFrom loops until ReadTag returns 0 at end of input and skips any tag it does not handle.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using st = global::System;
using stt = global::System.Threading;
namespace Gamelogic {
  /// <summary>
  /// Reply carrying a status sub-message, a list of room key/name pairs and a list of chat line
  /// ids; WriteTo emits them in field-number order 1, 2, 3.
  /// </summary>
  public sealed class ResGetRoomList : pb::IMessage {
    /// <summary>
    /// The factory gives the parser a fresh empty instance to merge the input bytes into on each
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<ResGetRoomList> _parser = new pb::MessageParser<ResGetRoomList>(() => new ResGetRoomList());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetRoomList> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 as length-delimited, so each RoomTitle is written as
    /// its own length-prefixed entry repeating that tag.
    /// </summary>
    private static readonly pb::FieldCodec<Types.RoomTitle> _repeated_roomTitleList_codec
        = pb::FieldCodec.ForMessage(18, Types.RoomTitle.Parser);
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, which makes this int codec packed: all ids share one
    /// length-prefixed block. For ids [1, 300] that is tag 26, length 3, then varints of 1 and 2
    /// bytes, 5 bytes in total.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_chatLineId_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Created once and never reassigned; the RoomTitleList property hands out this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<Types.RoomTitle> roomTitleList_ = new pbc::RepeatedField<Types.RoomTitle>();
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates it the first
    /// time tag 10 appears.
    /// </summary>
    private ReqStatus reqStatus_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // Unlike the string setters there is no null check, because null is the absent state for a
        // sub-message.
        reqStatus_ = value;
      }
    }
    public const int RoomTitleListFieldNumber = 2;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<Types.RoomTitle> RoomTitleList {
      // Getter only over a readonly list, so callers add or clear entries in place, and MergeFrom
      // appends to this same instance.
      get { return roomTitleList_; }
    }
    public const int ChatLineIdFieldNumber = 3;
    /// <summary>
    /// Readonly like roomTitleList_; ChatLineId returns this instance for callers to fill.
    /// </summary>
    private readonly pbc::RepeatedField<int> chatLineId_ = new pbc::RepeatedField<int>();
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ChatLineId {
      get { return chatLineId_; }
    }
    /// <summary>
    /// Writes the fields in the order their tags are numbered; the byte count must match what
    /// CalculateSize returns for the same state.
    /// </summary>
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited sub-message.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing, and the packed id list emits one block rather than one tag
      // per id.
      roomTitleList_.WriteTo(output, _repeated_roomTitleList_codec);
      chatLineId_.WriteTo(output, _repeated_chatLineId_codec);
    }
    /// <summary>
    /// Mirrors WriteTo field by field with the same skip conditions; a field added to one method
    /// needs the same condition in the other or the sizes stop matching.
    /// </summary>
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // The 1 is the single tag byte: every field number in this file is below 16, so each tag
        // fits in one varint byte. ComputeMessageSize already includes the length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += roomTitleList_.CalculateSize(_repeated_roomTitleList_codec);
      size += chatLineId_.CalculateSize(_repeated_chatLineId_codec);
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag packs field number and wire type: 18 >> 3 gives field 2 and 18 & 7 gives wire type
      // 2.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so a message parsed and written again drops
            // fields this class does not declare.
            input.SkipLastField();
            break;
          case 10: {
            // Later occurrences of tag 10 merge into the same object instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Entries are appended, so merging into a message that already holds titles adds to
            // them.
            roomTitleList_.AddEntriesFrom(input, _repeated_roomTitleList_codec);
            break;
          }
          // Both encodings of field 3 are accepted: 26 for a packed block and 24, (3 << 3) | 0,
          // for a single unpacked varint; AddEntriesFrom reads whichever form the tag shows.
          case 26:
          case 24: {
            chatLineId_.AddEntriesFrom(input, _repeated_chatLineId_codec);
            break;
          }
        }
      }
    }
    /// <summary>
    /// Holds the message type nested under ResGetRoomList.
    /// </summary>
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// A room's key and name, each written only when non-empty.
      /// </summary>
      public sealed class RoomTitle : pb::IMessage {
        private static readonly pb::MessageParser<RoomTitle> _parser = new pb::MessageParser<RoomTitle>(() => new RoomTitle());
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RoomTitle> Parser { get { return _parser; } }

        private string roomKey_ = "";
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public string RoomKey {
          get { return roomKey_; }
          set {
            // CheckNotNull throws ArgumentNullException on null, so the field is never null and
            // the Length checks in WriteTo and CalculateSize cannot hit a null.
            roomKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        public const int RoomKeyFieldNumber = 1;
        private string roomName_ = "";
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public string RoomName {
          get { return roomName_; }
          set {
            roomName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        public const int RoomNameFieldNumber = 2;
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // An empty key is not written at all, so on the wire it looks the same as an unset one
          // and reads back as the empty default.
          if (RoomKey.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(RoomKey);
          }
          if (RoomName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(RoomName);
          }
        }
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (RoomKey.Length != 0) {
            // ComputeStringSize counts the UTF-8 bytes plus their length prefix: "abc" gives 1 + 3
            // = 4, so with the tag byte the field costs 5 bytes.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomKey);
          }
          if (RoomName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomName);
          }
          return size;
        }
        [st::Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 10: {
                // If tag 10 appears twice, the later string overwrites the earlier one, so the
                // last occurrence wins.
                RoomKey = input.ReadString();
                break;
              }
              case 18: {
                RoomName = input.ReadString();
                break;
              }
            }
          }
        }
      }
    }
  }
  /// <summary>
  /// Request holding a user id under field 1 and a room key under field 2, both plain strings with
  /// no sub-messages or lists.
  /// </summary>
  public sealed class ReqEnterRoom : pb::IMessage {
    private static readonly pb::MessageParser<ReqEnterRoom> _parser = new pb::MessageParser<ReqEnterRoom>(() => new ReqEnterRoom());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEnterRoom> Parser { get { return _parser; } }

    /// <summary>
    /// Starts empty rather than null, so the setter's null check and the Length tests always have a
    /// string.
    /// </summary>
    private string userID_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIDFieldNumber = 1;
    private string roomKey_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomKey {
      get { return roomKey_; }
      set {
        roomKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int RoomKeyFieldNumber = 2;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserID);
      }
      if (RoomKey.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoomKey);
      }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (RoomKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomKey);
      }
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserID = input.ReadString();
            break;
          }
          case 18: {
            RoomKey = input.ReadString();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply to entering a room: status under field 1, room key under field 2, chat line sub-messages
  /// under field 3 and packed chat line ids under field 4.
  /// </summary>
  public sealed class ResEnterRoom : pb::IMessage {
    private static readonly pb::MessageParser<ResEnterRoom> _parser = new pb::MessageParser<ResEnterRoom>(() => new ResEnterRoom());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEnterRoom> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2; each ChatLineData entry is framed on its own and parsed with
    /// that type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ChatLineData> _repeated_chatLineData_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ChatLineData.Parser);
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2, so ids are written packed in one block; MergeFrom also accepts
    /// the unpacked tag 32.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_chatLineId_codec
        = pb::FieldCodec.ForInt32(34);
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    private string roomKey_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomKey {
      get { return roomKey_; }
      set {
        roomKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int RoomKeyFieldNumber = 2;
    /// <summary>
    /// Readonly, so the ChatLineData property always returns this instance and parsing appends to
    /// it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ChatLineData> chatLineData_ = new pbc::RepeatedField<global::Gamelogic.ChatLineData>();
    public const int ChatLineDataFieldNumber = 3;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ChatLineData> ChatLineData {
      get { return chatLineData_; }
    }
    public const int ChatLineIdFieldNumber = 4;
    private readonly pbc::RepeatedField<int> chatLineId_ = new pbc::RepeatedField<int>();
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ChatLineId {
      get { return chatLineId_; }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Written between the status and the lists, which keeps the output in field-number order.
      if (RoomKey.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoomKey);
      }
      chatLineData_.WriteTo(output, _repeated_chatLineData_codec);
      chatLineId_.WriteTo(output, _repeated_chatLineId_codec);
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (RoomKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomKey);
      }
      size += chatLineData_.CalculateSize(_repeated_chatLineData_codec);
      size += chatLineId_.CalculateSize(_repeated_chatLineId_codec);
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // The later read replaces any earlier key; ReadString returns a string, so the
            // setter's null check does not throw here.
            RoomKey = input.ReadString();
            break;
          }
          case 26: {
            chatLineData_.AddEntriesFrom(input, _repeated_chatLineData_codec);
            break;
          }
          // Tag 34 carries a packed block of ids and 32, (4 << 3) | 0, a single unpacked id; both
          // land in the same list.
          case 34:
          case 32: {
            chatLineId_.AddEntriesFrom(input, _repeated_chatLineId_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply carrying only a status sub-message under field 1; with no status set it serializes to
  /// zero bytes.
  /// </summary>
  public sealed class ResLeaveRoom : pb::IMessage {
    private static readonly pb::MessageParser<ResLeaveRoom> _parser = new pb::MessageParser<ResLeaveRoom>(() => new ResLeaveRoom());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResLeaveRoom> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // With no status the size stays 0, matching WriteTo writing nothing.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Request to post a chat line: room key, user id, text content, an integer chat type, a file id,
  /// a voice length and a repeated hero list under field 7.
  /// </summary>
  public sealed class ReqSendChatMsg : pb::IMessage {
    private static readonly pb::MessageParser<ReqSendChatMsg> _parser = new pb::MessageParser<ReqSendChatMsg>(() => new ReqSendChatMsg());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSendChatMsg> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 58 is (7 &lt;&lt; 3) | 2, one length-delimited entry per hero.
    /// </summary>
    private static readonly pb::FieldCodec<ShowUserHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(58, ShowUserHeroInfo.Parser);
    private string roomKey_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomKey {
      get { return roomKey_; }
      set {
        roomKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int RoomKeyFieldNumber = 1;
    private string userID_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIDFieldNumber = 2;
    private string content_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int ContentFieldNumber = 3;
    /// <summary>
    /// Zero is the default and is not written, so a chat type of 0 and an unset one read back the
    /// same.
    /// </summary>
    private int chatType_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChatType {
      get { return chatType_; }
      set {
        chatType_ = value;
      }
    }
    public const int ChatTypeFieldNumber = 4;
    /// <summary>
    /// Starts empty; an empty file id is left off the wire entirely.
    /// </summary>
    private string fileId_ = "";
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public string FileId {
      get { return fileId_; }
      set {
        fileId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int FileIdFieldNumber = 5;
    /// <summary>
    /// Zero is not written, so a length of 0 cannot be told apart from an unset one.
    /// </summary>
    private int voiceMsgLength_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int VoiceMsgLength {
      get { return voiceMsgLength_; }
      set {
        voiceMsgLength_ = value;
      }
    }
    public const int VoiceMsgLengthFieldNumber = 6;
    /// <summary>
    /// Readonly list exposed through HeroList; callers fill it in place.
    /// </summary>
    private readonly pbc::RepeatedField<ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<ShowUserHeroInfo>();
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ShowUserHeroInfo> HeroList {
      get { return heroList_; }
    }
    public const int HeroListFieldNumber = 7;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomKey.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoomKey);
      }
      if (UserID.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserID);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
      // Tag 32 is (4 << 3) | 0, a plain varint with no length prefix.
      if (ChatType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ChatType);
      }
      if (FileId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(FileId);
      }
      // Tag 48 is (6 << 3) | 0, also a varint.
      if (VoiceMsgLength != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(VoiceMsgLength);
      }
      heroList_.WriteTo(output, _repeated_heroList_codec);
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoomKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomKey);
      }
      if (UserID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (ChatType != 0) {
        // ComputeInt32Size gives 1 byte for 0 to 127, so ChatType 5 costs 1 + 1 = 2 bytes; a
        // negative value is sign-extended and takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChatType);
      }
      if (FileId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FileId);
      }
      if (VoiceMsgLength != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoiceMsgLength);
      }
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            RoomKey = input.ReadString();
            break;
          }
          case 18: {
            UserID = input.ReadString();
            break;
          }
          case 26: {
            Content = input.ReadString();
            break;
          }
          case 32: {
            // Reads a varint into the int with no range check on the value.
            ChatType = input.ReadInt32();
            break;
          }
          case 42: {
            FileId = input.ReadString();
            break;
          }
          case 48: {
            VoiceMsgLength = input.ReadInt32();
            break;
          }
          case 58: {
            // Heroes are appended, never replaced, so parsing into a reused instance keeps its
            // earlier entries.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply to a send: status under field 1 and repeated chat line sub-messages under field 2.
  /// </summary>
  public sealed class ResSendChatMsg : pb::IMessage {
    private static readonly pb::MessageParser<ResSendChatMsg> _parser = new pb::MessageParser<ResSendChatMsg>(() => new ResSendChatMsg());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSendChatMsg> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 18 here is field 2, while ResEnterRoom keeps chat lines under field 3 with tag 26; each
    /// codec must match its own class's field number.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ChatLineData> _repeated_chatLineData_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ChatLineData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ChatLineData> chatLineData_ = new pbc::RepeatedField<global::Gamelogic.ChatLineData>();
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ChatLineDataFieldNumber = 2;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ChatLineData> ChatLineData {
      get { return chatLineData_; }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      chatLineData_.WriteTo(output, _repeated_chatLineData_codec);
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += chatLineData_.CalculateSize(_repeated_chatLineData_codec);
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            chatLineData_.AddEntriesFrom(input, _repeated_chatLineData_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Push of one chat line: a ChatLineData sub-message under field 1 and one int id under field 3.
  /// No member uses field 2, so data under field 2 falls to the default case and is skipped.
  /// </summary>
  public sealed class NotifyChatMsg : pb::IMessage {
    private static readonly pb::MessageParser<NotifyChatMsg> _parser = new pb::MessageParser<NotifyChatMsg>(() => new NotifyChatMsg());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NotifyChatMsg> Parser { get { return _parser; } }

    public const int ChatLineDataFieldNumber = 1;
    /// <summary>
    /// A single sub-message, not a list: null means absent, and repeated tag 10 occurrences merge
    /// into one object.
    /// </summary>
    private global::Gamelogic.ChatLineData chatLineData_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ChatLineData ChatLineData {
      get { return chatLineData_; }
      set {
        chatLineData_ = value;
      }
    }
    public const int ChatLineIdFieldNumber = 3;
    /// <summary>
    /// A single unpacked int, unlike the id lists elsewhere in this file.
    /// </summary>
    private int chatLineId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChatLineId {
      get { return chatLineId_; }
      set {
        chatLineId_ = value;
      }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (chatLineData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ChatLineData);
      }
      // Tag 24 is (3 << 3) | 0; an id of 0 is not written and reads back as 0.
      if (ChatLineId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ChatLineId);
      }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (chatLineData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChatLineData);
      }
      if (ChatLineId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChatLineId);
      }
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (chatLineData_ == null) {
              chatLineData_ = new global::Gamelogic.ChatLineData();
            }
            input.ReadMessage(chatLineData_);
            break;
          }
          case 24: {
            ChatLineId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply with a status under field 1 and a packed list of chat line ids under field 2.
  /// </summary>
  public sealed class ResChatRecentId : pb::IMessage {
    private static readonly pb::MessageParser<ResChatRecentId> _parser = new pb::MessageParser<ResChatRecentId>(() => new ResChatRecentId());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResChatRecentId> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, so ids are written packed; MergeFrom also accepts the unpacked
    /// tag 16.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_chatLineId_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// Readonly list returned by the ChatLineId property and appended to by MergeFrom.
    /// </summary>
    private readonly pbc::RepeatedField<int> chatLineId_ = new pbc::RepeatedField<int>();
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ChatLineIdFieldNumber = 2;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ChatLineId {
      get { return chatLineId_; }
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      chatLineId_.WriteTo(output, _repeated_chatLineId_codec);
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // For an empty list this adds 0; otherwise it counts the tag, the length prefix and each
      // id's varint.
      size += chatLineId_.CalculateSize(_repeated_chatLineId_codec);
      return size;
    }
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Tag 18 carries a packed block of ids and 16, (2 << 3) | 0, a single unpacked id; both
          // are added to the same list.
          case 18:
          case 16: {
            chatLineId_.AddEntriesFrom(input, _repeated_chatLineId_codec);
            break;
          }
        }
      }
    }
  }
}
