/*
 * Defines protobuf message classes for a login exchange that uses the Google.Protobuf runtime. One
 * message returns the district a user logged into, and another returns the list of districts. The
 * response messages nest a shared ReqStatus block as field 1, and ResDistrictList holds a list of
 * DistrictInfo entries. Each class serializes its fields in ascending field order through WriteTo.
 * Each CalculateSize must count exactly the bytes that WriteTo emits. Each MergeFrom reads the
 * fields back by wire tag and skips any tag it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Messages
namespace Login {
  /// <summary>
  /// Status block with an int code and two strings. ResLoginDistrict and ResDistrictList both embed
  /// it as their field 1.
  /// </summary>
  public sealed class ReqStatus : pb::IMessage {
    private static readonly pb::MessageParser<ReqStatus> _parser = new pb::MessageParser<ReqStatus>(() => new ReqStatus());

    public ReqStatus() {
    }

    /// <summary>
    /// A wire tag is the field number shifted left by three, plus the wire type. Field 1 as a
    /// varint gives tag 8, field 2 as a string gives tag 18, and field 3 as a string gives tag 26,
    /// which are the values WriteTo and MergeFrom use.
    /// </summary>
    public const int RcCodeFieldNumber = 1;
    private int rcCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RcCode {
      get { return rcCode_; }
      set {
        rcCode_ = value;
      }
    }

    public const int ErrorInfoFieldNumber = 2;
    private string errorInfo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ErrorInfo {
      get { return errorInfo_; }
      set {
        // Null is rejected with an exception, so the string fields are never null and WriteTo and
        // CalculateSize can read Length without a check. The empty string serves as the unset
        // value.
        errorInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int Param1FieldNumber = 3;
    private string param1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Param1 {
      get { return param1_; }
      set {
        param1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 leaves default values off the wire. A zero code and empty strings write nothing, so
      // a new ReqStatus serializes to zero bytes and reads back unchanged.
      if (RcCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RcCode);
      }
      if (ErrorInfo.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ErrorInfo);
      }
      if (Param1.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Param1);
      }
    }

    /// <summary>
    /// Must make the same presence checks as WriteTo. The library uses this count as the length
    /// prefix when the message is nested, so any mismatch corrupts the enclosing message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RcCode != 0) {
        // One byte for the tag plus the varint payload. For example, RcCode 150 needs two varint
        // bytes, giving 3 in total. A negative int32 is sign-extended to ten varint bytes, so -1
        // costs 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RcCode);
      }
      if (ErrorInfo.Length != 0) {
        // The string size counts the length prefix plus the UTF-8 bytes. For example, "abc" is 1 +
        // 3 = 4, and 5 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorInfo);
      }
      if (Param1.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Param1);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // limit, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown or mistyped tags are skipped and discarded. This class keeps no
            // unknown-field store, so such fields are not written again by WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            // If the same scalar field appears more than once, each read overwrites the last, so
            // the final occurrence wins.
            RcCode = input.ReadInt32();
            break;
          }
          case 18: {
            ErrorInfo = input.ReadString();
            break;
          }
          case 26: {
            Param1 = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Login-district response with a nested status, a string, an int64 id, a bulletin string, a
  /// district id and a district name, in field numbers 1 to 6.
  /// </summary>
  public sealed class ResLoginDistrict : pb::IMessage {
    private static readonly pb::MessageParser<ResLoginDistrict> _parser = new pb::MessageParser<ResLoginDistrict>(() => new ResLoginDistrict());

    public ResLoginDistrict() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null here means field 1 is absent, which differs from a present but empty ReqStatus.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int MyCurUrlFieldNumber = 2;
    private string myCurUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyCurUrl {
      get { return myCurUrl_; }
      set {
        myCurUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIDFieldNumber = 3;
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }

    public const int BulletinFieldNumber = 4;
    private string bulletin_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Bulletin {
      get { return bulletin_; }
      set {
        bulletin_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DistrictIDFieldNumber = 5;
    private int districtID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DistrictID {
      get { return districtID_; }
      set {
        districtID_ = value;
      }
    }

    public const int DistrictNameFieldNumber = 6;
    private string districtName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DistrictName {
      get { return districtName_; }
      set {
        districtName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResLoginDistrict> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only the reference is checked, not the contents. An empty ReqStatus still writes tag 10
      // and a zero length byte, which is 2 bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (MyCurUrl.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MyCurUrl);
      }
      if (UserID != 0L) {
        output.WriteRawTag(24);
        // Tag 24 is field 3 with wire type 0, and the int64 is written as a varint.
        output.WriteInt64(UserID);
      }
      if (Bulletin.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Bulletin);
      }
      if (DistrictID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(DistrictID);
      }
      if (DistrictName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(DistrictName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // The message size counts the length prefix plus the nested object's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (MyCurUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyCurUrl);
      }
      if (UserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
      }
      if (Bulletin.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Bulletin);
      }
      if (DistrictID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DistrictID);
      }
      if (DistrictName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DistrictName);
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
            // The existing instance is reused, so several occurrences of field 1, or a MergeFrom
            // into an object that is already filled, merge into one ReqStatus field by field
            // instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            MyCurUrl = input.ReadString();
            break;
          }
          case 24: {
            UserID = input.ReadInt64();
            break;
          }
          case 34: {
            Bulletin = input.ReadString();
            break;
          }
          case 40: {
            DistrictID = input.ReadInt32();
            break;
          }
          case 50: {
            DistrictName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  //分区列表
  public sealed class ReqDistrictList : pb::IMessage {
    private static readonly pb::MessageParser<ReqDistrictList> _parser = new pb::MessageParser<ReqDistrictList>(() => new ReqDistrictList());

    public ReqDistrictList() {
    }

    /// <summary>
    /// In this request, field 1 is a string carried under tag 10, not an integer.
    /// </summary>
    public const int UserIDFieldNumber = 1;
    private string userID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqDistrictList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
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
            UserID = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// One element of ResDistrictList.DistrictInfoList, holding an int id under tag 8 and a name
  /// string under tag 18.
  /// </summary>
  public sealed class DistrictInfo : pb::IMessage {
    private static readonly pb::MessageParser<DistrictInfo> _parser = new pb::MessageParser<DistrictInfo>(() => new DistrictInfo());

    public DistrictInfo() {
    }

    public const int DistrictIDFieldNumber = 1;
    private int districtID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DistrictID {
      get { return districtID_; }
      set {
        districtID_ = value;
      }
    }

    public const int DistrictIDNameFieldNumber = 2;
    private string districtIDName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DistrictIDName {
      get { return districtIDName_; }
      set {
        districtIDName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DistrictInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DistrictID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DistrictID);
      }
      if (DistrictIDName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DistrictIDName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DistrictID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DistrictID);
      }
      if (DistrictIDName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DistrictIDName);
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
            DistrictID = input.ReadInt32();
            break;
          }
          case 18: {
            DistrictIDName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// District list response with a nested status, repeated DistrictInfo messages under field 2 and
  /// repeated ints under field 3.
  /// </summary>
  public sealed class ResDistrictList : pb::IMessage {
    private static readonly pb::MessageParser<ResDistrictList> _parser = new pb::MessageParser<ResDistrictList>(() => new ResDistrictList());

    public ResDistrictList() {
    }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int DistrictInfoListFieldNumber = 2;
    /// <summary>
    /// Each list element is written as its own tag-18 record, with a length prefix followed by that
    /// DistrictInfo's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<DistrictInfo> _repeated_districtInfoList_codec
        = pb::FieldCodec.ForMessage(18, Login.DistrictInfo.Parser);
    /// <summary>
    /// The collection is readonly and has no setter, so it is never null. Callers change the
    /// contents through the RepeatedField itself.
    /// </summary>
    private readonly pbc::RepeatedField<DistrictInfo> districtInfoList_ = new pbc::RepeatedField<DistrictInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<DistrictInfo> DistrictInfoList {
      get { return districtInfoList_; }
    }

    public const int PlayedListFieldNumber = 3;
    /// <summary>
    /// Tag 26 makes the codec packed, so all values go into one length-delimited record. For
    /// example, [1, 2, 300] gives a payload of 1 + 1 + 2 = 4 bytes, which makes 6 bytes with the
    /// tag and length. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_playedList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> playedList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> PlayedList {
      get { return playedList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResDistrictList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The fields are written in ascending order: field 1, then each list element, then the
      // packed record.
      districtInfoList_.WriteTo(output, _repeated_districtInfoList_codec);
      playedList_.WriteTo(output, _repeated_playedList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += districtInfoList_.CalculateSize(_repeated_districtInfoList_codec);
      // The repeated-field sizes already include their tags and, for the packed list, its length
      // prefix.
      size += playedList_.CalculateSize(_repeated_playedList_codec);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // AddEntriesFrom appends, so each tag-18 record adds one DistrictInfo. Merging the
            // same bytes twice therefore leaves duplicate entries.
            districtInfoList_.AddEntriesFrom(input, _repeated_districtInfoList_codec);
            break;
          }
          // Both the unpacked form (tag 24, one varint per value) and the packed form (tag 26) are
          // accepted. AddEntriesFrom decides by the tag's wire type, while WriteTo always uses the
          // packed form.
          case 24:
          case 26: {
            playedList_.AddEntriesFrom(input, _repeated_playedList_codec);
            break;
          }
        }
      }
    }
  }

}
#endregion
