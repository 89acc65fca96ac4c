/*
 * Response that pairs a nested ReqStatus message with seven scalar and string fields, encoded as
 * protobuf fields 1 to 8. WriteTo emits the fields in number order and skips defaults, and
 * CalculateSize mirrors it exactly so that an enclosing message can write a correct length prefix.
 * MergeFrom dispatches on the tag byte to fill the same fields. ReqStatus is the only
 * reference-typed field here that may stay null; the two strings are kept non-null by their
 * setters.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ResGetGuildBSimpleData : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates an instance the
    /// first time it sees tag 10.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    ///接口返回请求状态码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 2;
    private int iconId_;
    /// <summary>
    ///公会图标id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 3;
    /// <summary>
    /// Starts as empty rather than null, so the Length tests in WriteTo and CalculateSize need no
    /// null check.
    /// </summary>
    private string name_ = "";
    /// <summary>
    ///公会名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "District" field.</summary>
    public const int DistrictFieldNumber = 4;
    private int district_;
    /// <summary>
    ///公会大区ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int District {
      get { return district_; }
      set {
        district_ = value;
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 5;
    private int level_;
    /// <summary>
    ///公会等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "Power" field.</summary>
    public const int PowerFieldNumber = 6;
    private long power_;
    /// <summary>
    ///公会战力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Power {
      get { return power_; }
      set {
        power_ = value;
      }
    }

    /// <summary>Field number for the "Rank" field.</summary>
    public const int RankFieldNumber = 7;
    private int rank_;
    /// <summary>
    ///成员排名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    /// <summary>Field number for the "MemberDes" field.</summary>
    public const int MemberDesFieldNumber = 8;
    private string memberDes_ = "";
    /// <summary>
    ///成员说明
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MemberDes {
      get { return memberDes_; }
      set {
        memberDes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetGuildBSimpleData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResGetGuildBSimpleData> _parser = new pb::MessageParser<ResGetGuildBSimpleData>(() => new ResGetGuildBSimpleData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // ReqStatus goes out as tag 10 (field 1, length-delimited) followed by its own size and
      // bytes; an instance whose content is all defaults still writes the tag and a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      // Tags from here on are the field number times eight plus the wire type: 26 and 66 are
      // strings (type 2), and the rest are varints (type 0).
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (District != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(District);
      }
      if (Level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Level);
      }
      // Power is a 64-bit varint, so a value such as 1,000,000 takes three bytes after the tag.
      if (Power != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Power);
      }
      if (Rank != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Rank);
      }
      if (MemberDes.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(MemberDes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix plus its CalculateSize
        // result; an empty ReqStatus contributes 1 + 1 = 2 here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (District != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(District);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Power != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Power);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (MemberDes.Length != 0) {
        // Every tag in this message is below 128 and fits in one byte, which is why each present
        // field adds exactly 1 before its value size.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MemberDes);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped, so a sender that includes extra fields does not break
          // parsing.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second tag-10 field merges into the existing ReqStatus instead of replacing it; an
            // instance assigned through the setter is therefore modified in place.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          case 26: {
            // Assigned through the property, so the setter's non-null rule applies; ReadString
            // decodes UTF-8.
            Name = input.ReadString();
            break;
          }
          case 32: {
            District = input.ReadInt32();
            break;
          }
          case 40: {
            Level = input.ReadInt32();
            break;
          }
          case 48: {
            Power = input.ReadInt64();
            break;
          }
          case 56: {
            Rank = input.ReadInt32();
            break;
          }
          case 66: {
            MemberDes = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
