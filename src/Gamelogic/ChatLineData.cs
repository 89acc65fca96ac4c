/*
 * Holds one chat entry as a protobuf message and converts it to and from the protobuf wire format.
 * The entry has ten scalar fields plus a repeated list of ShowUserHeroInfo. WriteTo emits fields
 * in ascending field-number order and skips any scalar equal to its default (empty string or
 * zero). CalculateSize applies the same conditions, so the byte count it returns matches what
 * WriteTo writes. MergeFrom reads tags until the end of the stream and routes each one to its
 * field, overlaying values onto whatever the instance already holds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ChatLineData : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory creates a new empty ChatLineData for each parse, so every parse
    /// starts from default values before MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<ChatLineData> _parser = new pb::MessageParser<ChatLineData>(() => new ChatLineData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChatLineData> Parser { get { return _parser; } }

    /// <summary>
    /// The wire tag is (field number &lt;&lt; 3) | wire type. SenderName is field 1 and
    /// length-delimited (type 2), which gives the tag 10 used in WriteTo and MergeFrom.
    /// </summary>
    public const int SenderNameFieldNumber = 1;
    private string senderName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderName {
      get { return senderName_; }
      set {
        // Null is rejected with an exception, so the backing field stays a string and the Length
        // checks in WriteTo and CalculateSize cannot hit null. An empty string is the unset state
        // and is not written.
        senderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SenderUserIDFieldNumber = 2;
    private string senderUserID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderUserID {
      get { return senderUserID_; }
      set {
        senderUserID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SenderIconIDFieldNumber = 3;
    private string senderIconID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderIconID {
      get { return senderIconID_; }
      set {
        senderIconID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SendTimeFieldNumber = 4;
    /// <summary>
    /// Encoded as a varint int64 under tag 32 (field 4, wire type 0). Zero counts as unset and is
    /// omitted on write.
    /// </summary>
    private long sendTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SendTime {
      get { return sendTime_; }
      set {
        sendTime_ = value;
      }
    }

    public const int ContentFieldNumber = 5;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ChatTypeFieldNumber = 6;
    /// <summary>
    /// Written with WriteInt32, so a negative value takes 10 bytes on the wire (as ComputeInt32Size
    /// reports), the same as a 64-bit varint.
    /// </summary>
    private int chatType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChatType {
      get { return chatType_; }
      set {
        chatType_ = value;
      }
    }

    public const int BelongGuildIDFieldNumber = 7;
    private long belongGuildID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BelongGuildID {
      get { return belongGuildID_; }
      set {
        belongGuildID_ = value;
      }
    }

    public const int FileIdFieldNumber = 8;
    private string fileId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FileId {
      get { return fileId_; }
      set {
        fileId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int VoiceMsgLengthFieldNumber = 9;
    private int voiceMsgLength_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VoiceMsgLength {
      get { return voiceMsgLength_; }
      set {
        voiceMsgLength_ = value;
      }
    }

    public const int DistrictIdFieldNumber = 10;
    private int districtId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DistrictId {
      get { return districtId_; }
      set {
        districtId_ = value;
      }
    }

    public const int HeroListFieldNumber = 11;
    /// <summary>
    /// Codec for field 11 with tag 90 (11 &lt;&lt; 3 | 2). Each hero is written as its own
    /// length-delimited entry carrying this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(90, global::Gamelogic.ShowUserHeroInfo.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers add or clear entries on the list itself.
    /// An empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroList {
      get { return heroList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes follow field-number order. Each presence check must stay in step with the matching
      // branch in CalculateSize, otherwise a length prefix computed by an enclosing message would
      // disagree with the bytes actually written.
      if (SenderName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SenderName);
      }
      if (SenderUserID.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SenderUserID);
      }
      if (SenderIconID.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SenderIconID);
      }
      if (SendTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(SendTime);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Content);
      }
      if (ChatType != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ChatType);
      }
      if (BelongGuildID != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BelongGuildID);
      }
      if (FileId.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(FileId);
      }
      if (VoiceMsgLength != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(VoiceMsgLength);
      }
      if (DistrictId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(DistrictId);
      }
      heroList_.WriteTo(output, _repeated_heroList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SenderName.Length != 0) {
        // Adds one byte for the tag plus the length prefix and UTF-8 bytes from ComputeStringSize.
        // One tag byte is enough because every field number here is at most 15. Example:
        // SenderName "abc" gives 1 + (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderName);
      }
      if (SenderUserID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderUserID);
      }
      if (SenderIconID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderIconID);
      }
      if (SendTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SendTime);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (ChatType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChatType);
      }
      if (BelongGuildID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BelongGuildID);
      }
      if (FileId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FileId);
      }
      if (VoiceMsgLength != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoiceMsgLength);
      }
      if (DistrictId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DistrictId);
      }
      // Adds a tag byte, a length prefix and the body for each hero entry; an empty list adds
      // zero.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A tag with no matching case is
      // skipped by SkipLastField, so unrecognized fields are passed over instead of failing the
      // parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A repeated scalar tag overwrites the earlier value, so the last occurrence in the
            // stream wins.
            SenderName = input.ReadString();
            break;
          }
          case 18: {
            SenderUserID = input.ReadString();
            break;
          }
          case 26: {
            SenderIconID = input.ReadString();
            break;
          }
          case 32: {
            SendTime = input.ReadInt64();
            break;
          }
          case 42: {
            Content = input.ReadString();
            break;
          }
          case 48: {
            ChatType = input.ReadInt32();
            break;
          }
          case 56: {
            BelongGuildID = input.ReadInt64();
            break;
          }
          case 66: {
            FileId = input.ReadString();
            break;
          }
          case 72: {
            VoiceMsgLength = input.ReadInt32();
            break;
          }
          case 80: {
            DistrictId = input.ReadInt32();
            break;
          }
          case 90: {
            // Appends rather than replaces, so merging into a message that already has heroes
            // extends its list.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
        }
      }
    }

  }
}
