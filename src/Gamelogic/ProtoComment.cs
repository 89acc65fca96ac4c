/*
 * Defines six request/response messages and one shared record type, each storing plain int32,
 * string, bool or nested-message fields and encoding them with Google.Protobuf's CodedOutputStream
 * and CodedInputStream. Every class follows the same proto3 pattern. WriteTo and CalculateSize
 * skip fields at their default value (0, "", false, null) and must test identical conditions in
 * the same order, because the size is computed before writing. MergeFrom reads tags until the
 * input ends, overwrites scalars, merges into existing nested messages and appends to lists.
 * CommentRecord's Parser is reused by three response classes: as a repeated list in two and as a
 * single field in one.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Holds two strings and four int32 values. It is encoded on its own and also nested inside the
  /// response messages below, so any change to its tags changes their wire format too.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class CommentRecord : pb::IMessage
  {
    /// <summary>
    /// The factory builds a fresh instance for every parse, so ParseFrom never merges into an
    /// earlier result.
    /// </summary>
    private static readonly pb::MessageParser<CommentRecord> _parser = new pb::MessageParser<CommentRecord>(() => new CommentRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommentRecord> Parser { get { return _parser; } }

    /// <summary>Field number for the "SenderName" field.</summary>
    public const int SenderNameFieldNumber = 1;
    /// <summary>
    /// Starts as "" instead of null so the Length tests in WriteTo and CalculateSize never
    /// dereference null. The setter keeps this rule by rejecting null.
    /// </summary>
    private string senderName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderName {
      get { return senderName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so assign "" to clear the field.
        senderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Content" field.</summary>
    public const int ContentFieldNumber = 2;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Pros" field.</summary>
    public const int ProsFieldNumber = 3;
    /// <summary>
    /// There is no range check. 0 is the default and is never written, so a reader cannot tell 0
    /// from absent. Negative values are accepted but take ten bytes on the wire, because int32
    /// varints are sign-extended to 64 bits.
    /// </summary>
    private int pros_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pros {
      get { return pros_; }
      set {
        pros_ = value;
      }
    }

    /// <summary>Field number for the "Cons" field.</summary>
    public const int ConsFieldNumber = 4;
    private int cons_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cons {
      get { return cons_; }
      set {
        cons_ = value;
      }
    }

    /// <summary>Field number for the "MyOperation" field.</summary>
    public const int MyOperationFieldNumber = 5;
    /// <summary>
    /// This class gives the value no meaning. Any int is stored, written and read back unchanged.
    /// </summary>
    private int myOperation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyOperation {
      get { return myOperation_; }
      set {
        myOperation_ = value;
      }
    }

    /// <summary>Field number for the "RecordID" field.</summary>
    public const int RecordIDFieldNumber = 6;
    private int recordID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }


    /// <summary>
    /// Writes each non-default field as a one-byte tag followed by its value, in field-number
    /// order. A tag is (field number &lt;&lt; 3) | wire type. For example, SenderName (field 1,
    /// length-delimited type 2) gives 8|2 = 10, and Pros (field 3, varint type 0) gives 24|0 = 24.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string is the default and is skipped. A record whose fields are all default
      // writes zero bytes.
      if (SenderName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SenderName);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
      if (Pros != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pros);
      }
      if (Cons != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Cons);
      }
      if (MyOperation != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MyOperation);
      }
      if (RecordID != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RecordID);
      }
    }

    /// <summary>
    /// Adds one byte per present field for the tag, since every tag here is below 128 and fits one
    /// varint byte, plus the value's encoded size. Example: SenderName "abc" costs 1 + (1 length
    /// byte + 3) = 5, Pros 300 costs 1 + 2 = 3, giving a total of 8 when the rest are default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SenderName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderName);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (Pros != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pros);
      }
      if (Cons != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cons);
      }
      if (MyOperation != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyOperation);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      return size;
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. Each known tag overwrites its property,
    /// so if a field appears twice the last value wins. Assigning through the properties keeps the
    /// non-null rule for the strings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped. Matching is on the full tag, so a known field number
            // arriving with another wire type is skipped as well.
            input.SkipLastField();
            break;
          case 10: {
            SenderName = input.ReadString();
            break;
          }
          case 18: {
            Content = input.ReadString();
            break;
          }
          case 24: {
            Pros = input.ReadInt32();
            break;
          }
          case 32: {
            Cons = input.ReadInt32();
            break;
          }
          case 40: {
            MyOperation = input.ReadInt32();
            break;
          }
          case 48: {
            RecordID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries a single int32. When that value is 0 the whole message encodes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqHeroCommentPageData : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqHeroCommentPageData> _parser = new pb::MessageParser<ReqHeroCommentPageData>(() => new ReqHeroCommentPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCommentPageData> Parser { get { return _parser; } }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint wire type: 1 << 3 | 0.
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      return size;
    }

    /// <summary>
    /// Same read loop as CommentRecord. Only tag 8 is kept and everything else is skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Combines a nested ReqStatus message, two int32 values, a bool and a list of CommentRecord
  /// entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResHeroCommentPageData : pb::IMessage
  {
    private static readonly pb::MessageParser<ResHeroCommentPageData> _parser = new pb::MessageParser<ResHeroCommentPageData>(() => new ResHeroCommentPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroCommentPageData> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// This reference may be null, which means absent. Unlike the string setters, this setter
    /// accepts null without a check.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 2;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "Like" field.</summary>
    public const int LikeFieldNumber = 3;
    /// <summary>
    /// Like and IsLike are independent. Nothing here ties the count to the flag.
    /// </summary>
    private int like_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Like {
      get { return like_; }
      set {
        like_ = value;
      }
    }

    /// <summary>Field number for the "IsLike" field.</summary>
    public const int IsLikeFieldNumber = 4;
    private bool isLike_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLike {
      get { return isLike_; }
      set {
        isLike_ = value;
      }
    }

    /// <summary>Field number for the "RecordList" field.</summary>
    public const int RecordListFieldNumber = 5;
    /// <summary>
    /// Binds list elements to tag 42 (field 5, wire type 2) and to CommentRecord.Parser. WriteTo,
    /// CalculateSize and MergeFrom all use this one codec, which keeps the three in agreement.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.CommentRecord> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.CommentRecord.Parser);
    /// <summary>
    /// Readonly with only a getter: callers can add, remove or clear entries in place but cannot
    /// replace the list, so it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.CommentRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.CommentRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.CommentRecord> RecordList {
      get { return recordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tests the reference, not the content. Any non-null ReqStatus is written, even one that
      // encodes empty, and then produces tag 10 followed by a zero length byte.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (HeroBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseId);
      }
      if (Like != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Like);
      }
      // Only true is written. False is the default and is left out.
      if (IsLike != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsLike);
      }
      // Each element becomes tag 42, a length prefix and the record's bytes, in list order. An
      // empty list writes nothing.
      recordList_.WriteTo(output, _repeated_recordList_codec);
    }

    /// <summary>
    /// Must mirror WriteTo exactly. A field counted here but not written, or the reverse, leaves
    /// the buffer sized wrongly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize includes the nested length prefix. A ReqStatus encoding to 4 bytes
        // costs 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (Like != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Like);
      }
      if (IsLike != false) {
        // One tag byte plus one value byte, since a bool varint is 0 or 1 and only true reaches
        // here.
        size += 1 + 1;
      }
      // For each element, adds one tag byte, the length-prefix size and the record size. Two
      // records of 5 and 3 bytes give (1+1+5) + (1+1+3) = 12.
      size += recordList_.CalculateSize(_repeated_recordList_codec);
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
            // Merges into an existing ReqStatus rather than replacing it, so repeated field-1
            // occurrences combine. A new instance is created only when none is held.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            Like = input.ReadInt32();
            break;
          }
          case 32: {
            IsLike = input.ReadBool();
            break;
          }
          case 42: {
            // Appends to the existing list. Reusing an instance that already holds records keeps
            // the old ones, so clear RecordList before merging into it again.
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries an int32 id and a page number. CurPage 0 is the default and is not sent, so the
  /// receiver reads 0 when the field was absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqHeroCommentNextPageData : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqHeroCommentNextPageData> _parser = new pb::MessageParser<ReqHeroCommentNextPageData>(() => new ReqHeroCommentNextPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCommentNextPageData> Parser { get { return _parser; } }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "CurPage" field.</summary>
    public const int CurPageFieldNumber = 2;
    private int curPage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurPage {
      get { return curPage_; }
      set {
        curPage_ = value;
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
      // Tag 16 is field 2 with the varint wire type: 2 << 3 | 0.
      if (CurPage != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurPage);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (CurPage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurPage);
      }
      return size;
    }

    /// <summary>
    /// Reads tags 8 and 16 into the two properties. A later duplicate overwrites an earlier one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 16: {
            CurPage = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Laid out like ResHeroCommentPageData, but CurPage replaces Like and IsLike, and the list moves
  /// to field 4. Its list tag is therefore 34, not 42, and the two responses do not parse as each
  /// other.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResHeroCommentNextPageData : pb::IMessage
  {
    private static readonly pb::MessageParser<ResHeroCommentNextPageData> _parser = new pb::MessageParser<ResHeroCommentNextPageData>(() => new ResHeroCommentNextPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroCommentNextPageData> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 2;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "CurPage" field.</summary>
    public const int CurPageFieldNumber = 3;
    private int curPage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurPage {
      get { return curPage_; }
      set {
        curPage_ = value;
      }
    }

    /// <summary>Field number for the "RecordList" field.</summary>
    public const int RecordListFieldNumber = 4;
    /// <summary>
    /// 34 is 4 &lt;&lt; 3 | 2. It must equal the case label in MergeFrom below, or list entries
    /// would be skipped as unknown.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.CommentRecord> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.CommentRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.CommentRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.CommentRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.CommentRecord> RecordList {
      get { return recordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // As in the page response, any non-null ReqStatus is written regardless of its content.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (HeroBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseId);
      }
      if (CurPage != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CurPage);
      }
      // Writes each record as tag 34, length and body, after all scalar fields.
      recordList_.WriteTo(output, _repeated_recordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (CurPage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurPage);
      }
      // The list's share is per-element tag, length prefix and body, and 0 for an empty list.
      size += recordList_.CalculateSize(_repeated_recordList_codec);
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
            // Reads the length-prefixed bytes into the existing or newly created ReqStatus,
            // merging rather than replacing.
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            CurPage = input.ReadInt32();
            break;
          }
          case 34: {
            // Appends, so records from an earlier merge into the same instance stay in the list.
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Three int32 values. Two of them share names with CommentRecord fields but use different field
  /// numbers here (2 and 3 instead of 6 and 5), so the encodings are not interchangeable.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqHeroCommentOperationOne : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqHeroCommentOperationOne> _parser = new pb::MessageParser<ReqHeroCommentOperationOne>(() => new ReqHeroCommentOperationOne());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCommentOperationOne> Parser { get { return _parser; } }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "RecordID" field.</summary>
    public const int RecordIDFieldNumber = 2;
    private int recordID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }

    /// <summary>Field number for the "MyOperation" field.</summary>
    public const int MyOperationFieldNumber = 3;
    private int myOperation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyOperation {
      get { return myOperation_; }
      set {
        myOperation_ = value;
      }
    }


    /// <summary>
    /// Writes fields 1 to 3 as varints under tags 8, 16 and 24. Zero values are omitted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
      if (RecordID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RecordID);
      }
      if (MyOperation != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MyOperation);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte plus its varint length. A RecordID of 1000 needs 2
    /// value bytes, so 3 in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      if (MyOperation != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyOperation);
      }
      return size;
    }

    /// <summary>
    /// Maps tags 8, 16 and 24 back to the three properties and skips any other tag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 16: {
            RecordID = input.ReadInt32();
            break;
          }
          case 24: {
            MyOperation = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Returns a status, two int32 values and at most one CommentRecord at field 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResHeroCommentOperationOne : pb::IMessage
  {
    private static readonly pb::MessageParser<ResHeroCommentOperationOne> _parser = new pb::MessageParser<ResHeroCommentOperationOne>(() => new ResHeroCommentOperationOne());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroCommentOperationOne> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 2;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "RecordID" field.</summary>
    public const int RecordIDFieldNumber = 3;
    private int recordID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }

    /// <summary>Field number for the "Record" field.</summary>
    public const int RecordFieldNumber = 4;
    /// <summary>
    /// Null means no record. As with reqStatus_, the setter accepts null.
    /// </summary>
    private global::Gamelogic.CommentRecord record_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.CommentRecord Record {
      get { return record_; }
      set {
        record_ = value;
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (HeroBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseId);
      }
      if (RecordID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RecordID);
      }
      // Written whenever the reference is non-null. A Record with all-default fields still
      // produces tag 34 and a zero length byte.
      if (record_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Record);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      // Includes the nested length prefix. A Record encoding to 8 bytes costs 1 + 1 + 8 = 10.
      if (record_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Record);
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
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            RecordID = input.ReadInt32();
            break;
          }
          case 34: {
            // Merges into any Record already held, so its scalars survive when the incoming record
            // omits them, and only fields present in the input overwrite.
            if (record_ == null) {
              record_ = new global::Gamelogic.CommentRecord();
            }
            input.ReadMessage(record_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sends two int32 values and a string. When all three are default the message is empty on the
  /// wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqHeroCommentAdd : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqHeroCommentAdd> _parser = new pb::MessageParser<ReqHeroCommentAdd>(() => new ReqHeroCommentAdd());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCommentAdd> Parser { get { return _parser; } }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    /// <summary>Field number for the "UserHeroId" field.</summary>
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    /// <summary>Field number for the "Content" field.</summary>
    public const int ContentFieldNumber = 3;
    /// <summary>
    /// Starts as "" and rejects null through CheckNotNull in the setter, for the same Length-test
    /// reason as in CommentRecord.
    /// </summary>
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      // Tag 26 is field 3 with the length-delimited wire type: 3 << 3 | 2.
      if (Content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      // ComputeStringSize counts UTF-8 bytes plus the length prefix, not characters. Two
      // characters that each take 3 UTF-8 bytes cost 1 + 6, plus the tag, giving 8.
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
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
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 16: {
            UserHeroId = input.ReadInt32();
            break;
          }
          // ReadString decodes UTF-8 and returns a non-null string, so the property setter's check
          // passes.
          case 26: {
            Content = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Has the same wire layout as ReqHeroCommentPageData, a single int32 under tag 8, so identical
  /// bytes parse as either type. The bytes alone do not say which was sent.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqHeroCommentLikeHero : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqHeroCommentLikeHero> _parser = new pb::MessageParser<ReqHeroCommentLikeHero>(() => new ReqHeroCommentLikeHero());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroCommentLikeHero> Parser { get { return _parser; } }

    /// <summary>Field number for the "HeroBaseId" field.</summary>
    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      return size;
    }

    /// <summary>
    /// Keeps only tag 8. Any other field is skipped, so bytes from a larger message with the same
    /// field 1 still yield its id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
