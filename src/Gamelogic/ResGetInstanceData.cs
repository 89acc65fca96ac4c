/*
 * Defines three proto3 messages for instance data: a per-type purchase entry with three counters,
 * a server response bundling a status, a list of those entries, a daily base count and a list of
 * pass ids, and a client request naming a user id and an instance id. The response embeds purchase
 * entries through a codec built from InstPurchseData.Parser, so each list element is read by
 * InstPurchseData.MergeFrom and sized by its CalculateSize. In every class, WriteTo and
 * CalculateSize skip zero, empty and null values under identical conditions, and MergeFrom
 * overwrites scalars and appends to lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  /// <summary>
  /// S2C 副本数据
  /// </summary>
  public sealed class InstPurchseData : pb::IMessage {
    /// <summary>
    /// The three fields are plain varints with tags 8, 16 and 24, that is (1..3 &lt;&lt; 3) | 0.
    /// </summary>
    public const int InstTypeFieldNumber = 1;
    private int instType_;

    public const int RemainderFieldNumber = 2;
    private int remainder_;

    public const int PurchaseTimesFieldNumber = 3;
    private int purchaseTimes_;

    public InstPurchseData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstPurchseData> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<InstPurchseData> _parser = new pb::MessageParser<InstPurchseData>(() => new InstPurchseData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InstType {
      get { return instType_; }
      set {
        instType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Remainder {
      get { return remainder_; }
      set {
        remainder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PurchaseTimes {
      get { return purchaseTimes_; }
      set {
        purchaseTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each counter is written only when it is nonzero. An entry whose three values are all zero
      // serializes to zero bytes, but it still shows up in the parent list, because the parent
      // writes a tag and a zero length for it.
      if (InstType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(InstType);
      }
      if (Remainder != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Remainder);
      }
      if (PurchaseTimes != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PurchaseTimes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (InstType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstType);
      }
      if (Remainder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Remainder);
      }
      if (PurchaseTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PurchaseTimes);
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
            InstType = input.ReadInt32();
            break;
          }
          case 16: {
            Remainder = input.ReadInt32();
            break;
          }
          case 24: {
            PurchaseTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// The field constants and properties are declared out of field order in this class, but WriteTo
  /// and CalculateSize still handle fields 1 to 4 in ascending order.
  /// </summary>
  public sealed class ResGetInstanceData : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int InstPurchseDataListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2&lt;&lt;3)|2. Message lists are never packed, so each element gets its own tag
    /// and length prefix, and the parser creates a new element for every occurrence.
    /// </summary>
    private static readonly pb::FieldCodec<Gamelogic.InstPurchseData> _repeated_instPurchseDataList_codec
        = pb::FieldCodec.ForMessage(18, Gamelogic.InstPurchseData.Parser);
    /// <summary>
    /// Never null and only reachable through the getter, so entries are added or removed in place.
    /// </summary>
    private readonly pbc::RepeatedField<Gamelogic.InstPurchseData> instPurchseDataList_ = new pbc::RepeatedField<Gamelogic.InstPurchseData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<Gamelogic.InstPurchseData> InstPurchseDataList {
      get { return instPurchseDataList_; }
    }

    public const int DailyBaseTimesFieldNumber = 3;
    private int dailyBaseTimes_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyBaseTimes {
      get { return dailyBaseTimes_; }
      set {
        dailyBaseTimes_ = value;
      }
    }

    public const int PassIDListFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4&lt;&lt;3)|2 marks the pass id list as packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_passIDList_codec
        = pb::FieldCodec.ForInt32(34);
    private readonly pbc::RepeatedField<int> passIDList_ = new pbc::RepeatedField<int>();

    public ResGetInstanceData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetInstanceData> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResGetInstanceData> _parser = new pb::MessageParser<ResGetInstanceData>(() => new ResGetInstanceData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> PassIDList {
      get { return passIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list emits nothing here; a non-empty one emits one tag-18 record per element.
      instPurchseDataList_.WriteTo(output, _repeated_instPurchseDataList_codec);
      if (DailyBaseTimes != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DailyBaseTimes);
      }
      passIDList_.WriteTo(output, _repeated_passIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // For two elements whose bodies are 2 and 0 bytes, this adds (1 + 1 + 2) + (1 + 1 + 0) = 6
      // bytes: a tag, a length and a body for each element.
      size += instPurchseDataList_.CalculateSize(_repeated_instPurchseDataList_codec);
      if (DailyBaseTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyBaseTimes);
      }
      size += passIDList_.CalculateSize(_repeated_passIDList_codec);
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
            // Each tag-18 record appends one element. Merging into a non-empty instance therefore
            // keeps the earlier entries and adds the new ones after them.
            instPurchseDataList_.AddEntriesFrom(input, _repeated_instPurchseDataList_codec);
            break;
          }
          case 24: {
            DailyBaseTimes = input.ReadInt32();
            break;
          }
          // 34 is the packed form, and 32, (4<<3)|0, is a lone unpacked varint.
          case 34:
          case 32: {
            passIDList_.AddEntriesFrom(input, _repeated_passIDList_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// C2S 请求开始副本
  /// </summary>
  public sealed class ReqStartInstance : pb::IMessage {
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, so WriteTo and CalculateSize can read Length without a null
    /// check. The setter keeps it that way by rejecting null.
    /// </summary>
    private string userId_ = "";

    public const int InstIdFieldNumber = 2;
    private int instId_;

    public ReqStartInstance() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqStartInstance> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqStartInstance> _parser = new pb::MessageParser<ReqStartInstance>(() => new ReqStartInstance());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Throws ArgumentNullException for null. MergeFrom assigns through this setter as well, so
        // the same check covers parsed values.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InstId {
      get { return instId_; }
      set {
        instId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty user id is omitted, so on the wire an empty string and an unset one look the
      // same.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (InstId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InstId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix. A 5-character
        // ASCII id therefore costs 1 + 1 + 5 = 7 bytes, and non-ASCII characters take more bytes
        // than characters.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (InstId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstId);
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
            InstId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
