/*
 * Defines protobuf wire messages for purchase and sign-in exchanges, each as a class with plain
 * fields and three methods that work in step. CalculateSize predicts the exact byte count, WriteTo
 * emits the fields in ascending field-number order, and MergeFrom reads tags until the input ends
 * and sends each one to its field. Fields that hold their default value (zero, false, empty
 * string, null message or empty list) are never written, so a reader sees them as defaults. Each
 * static Parser creates a fresh instance for every parse and fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Carries a nested status message plus three int32 values. The status uses wire type 2
  /// (length-delimited) and the other fields use wire type 0 (varint).
  /// </summary>
  public sealed class ResPurchaseTicketPage : pb::IMessage {
    /// <summary>
    /// The factory lambda gives every parse a new empty instance, so successive parses start from
    /// defaults instead of accumulating into one shared object.
    /// </summary>
    private static readonly pb::MessageParser<ResPurchaseTicketPage> _parser = new pb::MessageParser<ResPurchaseTicketPage>(() => new ResPurchaseTicketPage());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPurchaseTicketPage> Parser { get { return _parser; } }

    /// <summary>
    /// The field-number constants match the numbers encoded in the tag bytes below: tag = (field
    /// number &lt;&lt; 3) | wire type, so field 1 as a message gives (1&lt;&lt;3)|2 = 10.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the status is absent. The setter accepts null, and WriteTo then skips field 1
    /// entirely.
    /// </summary>
    private ReqStatus reqStatus_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// As a varint, field 2 gets the tag (2&lt;&lt;3)|0 = 16, which WriteTo and MergeFrom use.
    /// </summary>
    public const int ModuleTypeFieldNumber = 2;
    private int moduleType_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ModuleType {
      get { return moduleType_; }
      set {
        moduleType_ = value;
      }
    }

    public const int PriceFieldNumber = 3;
    private int price_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    public const int LeftPurchaseTimesFieldNumber = 4;
    private int leftPurchaseTimes_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftPurchaseTimes {
      get { return leftPurchaseTimes_; }
      set {
        leftPurchaseTimes_ = value;
      }
    }

    /// <summary>
    /// Writes each present field as a one-byte tag followed by its payload. One byte is enough
    /// because every field number here is below 16. The bytes written must equal what CalculateSize
    /// returns, because an embedded copy of this message is prefixed with that size.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // WriteMessage writes the nested message's length as a varint before its body, which is
        // how MergeFrom on the reading side knows where the status ends.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero is the default and is omitted, so a reader cannot tell an explicit 0 from an unset
      // value.
      if (ModuleType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ModuleType);
      }
      if (Price != 0) {
        output.WriteRawTag(24);
        // WriteInt32 uses a plain varint, so a Price of 300 becomes the two bytes AC 02 and a
        // negative value is sign-extended to ten bytes.
        output.WriteInt32(Price);
      }
      if (LeftPurchaseTimes != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeftPurchaseTimes);
      }
    }

    /// <summary>
    /// Mirrors WriteTo branch for branch, adding 1 for each tag byte plus the payload size. For
    /// example, ModuleType 5 and Price 300 with no status give (1+1) + (1+2) = 5 bytes.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ModuleType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModuleType);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (LeftPurchaseTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftPurchaseTimes);
      }
      return size;
    }

    /// <summary>
    /// Reads one tag after another until ReadTag returns 0 at the end of input. Because this
    /// merges, fields absent from the stream keep their prior values on a populated object, and a
    /// later occurrence of a scalar field overwrites an earlier one.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, not rejected. This includes a known field number sent with
            // an unexpected wire type, since its tag value differs from every case.
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing status instance, so repeated occurrences of field 1 merge into
            // one object instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ModuleType = input.ReadInt32();
            break;
          }
          case 24: {
            Price = input.ReadInt32();
            break;
          }
          case 32: {
            LeftPurchaseTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Request message made of a string UserId plus ModuleType and Amount varints.
  /// </summary>
  public sealed class ReqPurchaseTicket : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseTicket> _parser = new pb::MessageParser<ReqPurchaseTicket>(() => new ReqPurchaseTicket());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPurchaseTicket> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo and
    /// CalculateSize always have a string to read.
    /// </summary>
    private string userId_ = "";
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule the
        // Length checks depend on. Use an empty string to mean absent.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ModuleTypeFieldNumber = 2;
    private int moduleType_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ModuleType {
      get { return moduleType_; }
      set {
        moduleType_ = value;
      }
    }

    public const int AmountFieldNumber = 3;
    private int amount_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty UserId is treated as unset and not written, so a reader gets back an empty
      // string.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        // WriteString emits the UTF-8 byte length as a varint and then the bytes. Tag 10 is field
        // 1 with wire type 2.
        output.WriteString(UserId);
      }
      if (ModuleType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ModuleType);
      }
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For example, "abc"
        // gives 1 + 3 = 4, which makes 5 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ModuleType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModuleType);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Assigning through the property runs the value through the same null check that
            // callers face.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            ModuleType = input.ReadInt32();
            break;
          }
          case 24: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response with seven fields: two nested messages (ReqStatus at field 1 and ModuleTicket at
  /// field 4) and five int32 varints.
  /// </summary>
  public sealed class ResPurchaseTicket : pb::IMessage {
    private static readonly pb::MessageParser<ResPurchaseTicket> _parser = new pb::MessageParser<ResPurchaseTicket>(() => new ResPurchaseTicket());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPurchaseTicket> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int ModuleTypeFieldNumber = 2;
    private int moduleType_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ModuleType {
      get { return moduleType_; }
      set {
        moduleType_ = value;
      }
    }

    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int ModuleTicketFieldNumber = 4;
    /// <summary>
    /// Null marks the ticket as absent. A non-null instance is written even when all of its own
    /// fields are defaults, in which case it is written as a zero-length entry.
    /// </summary>
    private global::Gamelogic.GoodData moduleTicket_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData ModuleTicket {
      get { return moduleTicket_; }
      set {
        moduleTicket_ = value;
      }
    }

    public const int LeftPurchaseTimesFieldNumber = 5;
    private int leftPurchaseTimes_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftPurchaseTimes {
      get { return leftPurchaseTimes_; }
      set {
        leftPurchaseTimes_ = value;
      }
    }

    public const int ChallengeRemainFieldNumber = 6;
    private int challengeRemain_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChallengeRemain {
      get { return challengeRemain_; }
      set {
        challengeRemain_ = value;
      }
    }

    public const int PurchaseTimesFieldNumber = 7;
    private int purchaseTimes_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PurchaseTimes {
      get { return purchaseTimes_; }
      set {
        purchaseTimes_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ModuleType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ModuleType);
      }
      if (Diamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
      // Tag 34 is field 4 with wire type 2, (4<<3)|2 = 34. It differs from the varint tag 32 that
      // field 4 uses in ResPurchaseTicketPage.
      if (moduleTicket_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ModuleTicket);
      }
      // Later fields follow the same pattern for varints: field 5 gives 40, field 6 gives 48 and
      // field 7 gives 56.
      if (LeftPurchaseTimes != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(LeftPurchaseTimes);
      }
      if (ChallengeRemain != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ChallengeRemain);
      }
      if (PurchaseTimes != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(PurchaseTimes);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch here must stay in step with its match in WriteTo. A field added to one and not
      // the other makes an embedded copy's declared length disagree with the bytes actually
      // written.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ModuleType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModuleType);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (moduleTicket_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ModuleTicket);
      }
      if (LeftPurchaseTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftPurchaseTimes);
      }
      if (ChallengeRemain != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChallengeRemain);
      }
      if (PurchaseTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PurchaseTimes);
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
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
            ModuleType = input.ReadInt32();
            break;
          }
          case 24: {
            Diamond = input.ReadInt32();
            break;
          }
          case 34: {
            // Creates the ticket only when field 4 is seen, so a parsed message without that field
            // keeps ModuleTicket null.
            if (moduleTicket_ == null) {
              moduleTicket_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(moduleTicket_);
            break;
          }
          case 40: {
            LeftPurchaseTimes = input.ReadInt32();
            break;
          }
          case 48: {
            ChallengeRemain = input.ReadInt32();
            break;
          }
          case 56: {
            PurchaseTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Task record holding int32 ids and status, two strings, a repeated reward list and two more
  /// int32 counters. Its first field is a varint, giving the tag (1&lt;&lt;3)|0 = 8.
  /// </summary>
  public sealed class ActivityTaskData : pb::IMessage {
    private static readonly pb::MessageParser<ActivityTaskData> _parser = new pb::MessageParser<ActivityTaskData>(() => new ActivityTaskData());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActivityTaskData> Parser { get { return _parser; } }

    public const int TaskIdFieldNumber = 1;
    private int taskId_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
      }
    }

    public const int DetailIdFieldNumber = 2;
    private int detailId_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetailId {
      get { return detailId_; }
      set {
        detailId_ = value;
      }
    }

    public const int DescribeFieldNumber = 3;
    private string describe_ = "";
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Describe {
      get { return describe_; }
      set {
        describe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int StatusFieldNumber = 4;
    private int status_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int RewardDataFieldNumber = 5;
    /// <summary>
    /// One codec per repeated field holds the element tag 42, (5&lt;&lt;3)|2, together with the
    /// element parser. WriteTo, CalculateSize and MergeFrom all share it, so the three agree on the
    /// encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewardData_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.CommonRewardData.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers add or clear entries on this one list. The
    /// list is never replaced and never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewardData_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.CommonRewardData> RewardData {
      get { return rewardData_; }
    }

    public const int CompleteRateFieldNumber = 6;
    /// <summary>
    /// Like Describe, this starts empty and is written only when non-empty, with tag 50,
    /// (6&lt;&lt;3)|2.
    /// </summary>
    private string completeRate_ = "";
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CompleteRate {
      get { return completeRate_; }
      set {
        completeRate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UnRecieveTimesFieldNumber = 7;
    private int unRecieveTimes_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UnRecieveTimes {
      get { return unRecieveTimes_; }
      set {
        unRecieveTimes_ = value;
      }
    }

    public const int CardTypeLimitFieldNumber = 8;
    private int cardTypeLimit_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardTypeLimit {
      get { return cardTypeLimit_; }
      set {
        cardTypeLimit_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (DetailId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DetailId);
      }
      if (Describe.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Describe);
      }
      if (Status != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
      // Writes one tag-42 record per element in list order, and an empty list writes nothing. The
      // call sits between fields 4 and 6 to keep the output in ascending field order.
      rewardData_.WriteTo(output, _repeated_rewardData_codec);
      if (CompleteRate.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CompleteRate);
      }
      if (UnRecieveTimes != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(UnRecieveTimes);
      }
      if (CardTypeLimit != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(CardTypeLimit);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (DetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DetailId);
      }
      if (Describe.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Describe);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      // Adds one tag byte plus the length-prefixed size for each element. For example, two rewards
      // with 3-byte bodies add (1+1+3)*2 = 10.
      size += rewardData_.CalculateSize(_repeated_rewardData_codec);
      if (CompleteRate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CompleteRate);
      }
      if (UnRecieveTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnRecieveTimes);
      }
      if (CardTypeLimit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardTypeLimit);
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            break;
          }
          case 16: {
            DetailId = input.ReadInt32();
            break;
          }
          case 26: {
            Describe = input.ReadString();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
          case 42: {
            // Each tag-42 occurrence appends one parsed element, so rewards accumulate across
            // merges instead of replacing earlier ones.
            rewardData_.AddEntriesFrom(input, _repeated_rewardData_codec);
            break;
          }
          case 50: {
            CompleteRate = input.ReadString();
            break;
          }
          case 56: {
            UnRecieveTimes = input.ReadInt32();
            break;
          }
          case 64: {
            CardTypeLimit = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response made of a status message, a repeated list of nested SignRewardData entries, the
  /// CountinuousDate int32 and the IsGotToday bool.
  /// </summary>
  public sealed class ResGetSignPageData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetSignPageData> _parser = new pb::MessageParser<ResGetSignPageData>(() => new ResGetSignPageData());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetSignPageData> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int SignRewardListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2. Each entry is parsed by the nested type's own Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResGetSignPageData.Types.SignRewardData> _repeated_signRewardList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetSignPageData.Types.SignRewardData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ResGetSignPageData.Types.SignRewardData> signRewardList_ = new pbc::RepeatedField<global::Gamelogic.ResGetSignPageData.Types.SignRewardData>();
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResGetSignPageData.Types.SignRewardData> SignRewardList {
      get { return signRewardList_; }
    }

    public const int CountinuousDateFieldNumber = 3;
    private int countinuousDate_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountinuousDate {
      get { return countinuousDate_; }
      set {
        countinuousDate_ = value;
      }
    }

    public const int IsGotTodayFieldNumber = 4;
    /// <summary>
    /// Written only when true. False is the default and is omitted.
    /// </summary>
    private bool isGotToday_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGotToday {
      get { return isGotToday_; }
      set {
        isGotToday_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      signRewardList_.WriteTo(output, _repeated_signRewardList_codec);
      if (CountinuousDate != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountinuousDate);
      }
      if (IsGotToday != false) {
        output.WriteRawTag(32);
        // WriteBool emits a single byte, 1 for true.
        output.WriteBool(IsGotToday);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += signRewardList_.CalculateSize(_repeated_signRewardList_codec);
      if (CountinuousDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
      }
      if (IsGotToday != false) {
        // A true bool always costs exactly two bytes, one for the tag and one for the value, so no
        // size helper is needed.
        size += 1 + 1;
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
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
          case 18: {
            // Appends instead of replacing, so merging two pages joins their reward lists.
            signRewardList_.AddEntriesFrom(input, _repeated_signRewardList_codec);
            break;
          }
          case 24: {
            CountinuousDate = input.ReadInt32();
            break;
          }
          case 32: {
            IsGotToday = input.ReadBool();
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>
    /// Holds the message types nested under ResGetSignPageData, reached as
    /// ResGetSignPageData.Types.SignRewardData.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One list entry: an int32 Date with tag 8 and an optional CommonRewardData with tag 18,
      /// under the same presence rules as the outer messages.
      /// </summary>
      public sealed class SignRewardData : pb::IMessage {
        private static readonly pb::MessageParser<SignRewardData> _parser = new pb::MessageParser<SignRewardData>(() => new SignRewardData());
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SignRewardData> Parser { get { return _parser; } }

        public const int DateFieldNumber = 1;
        private int date_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Date {
          get { return date_; }
          set {
            date_ = value;
          }
        }

        public const int RewardDataFieldNumber = 2;
        /// <summary>
        /// Null means the entry has no reward. MergeFrom creates one only when tag 18 arrives.
        /// </summary>
        private global::Gamelogic.CommonRewardData rewardData_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.CommonRewardData RewardData {
          get { return rewardData_; }
          set {
            rewardData_ = value;
          }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Date != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(Date);
          }
          if (rewardData_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(RewardData);
          }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Date != 0) {
            // For example, a Date of 7 gives 1 tag byte + 1 value byte = 2, while a Date of 0 adds
            // nothing.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Date);
          }
          if (rewardData_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
          }
          return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                Date = input.ReadInt32();
                break;
              }
              case 18: {
                // Merges into an existing reward if one is already set, the same way the outer
                // messages handle their nested fields.
                if (rewardData_ == null) {
                  rewardData_ = new global::Gamelogic.CommonRewardData();
                }
                input.ReadMessage(rewardData_);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  /// <summary>
  /// Response made of a status message, the CountinuousDate varint, and the GetReward and RedDot
  /// nested messages at fields 3 and 4.
  /// </summary>
  public sealed class ResSignToday : pb::IMessage {
    private static readonly pb::MessageParser<ResSignToday> _parser = new pb::MessageParser<ResSignToday>(() => new ResSignToday());
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSignToday> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int CountinuousDateFieldNumber = 2;
    private int countinuousDate_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountinuousDate {
      get { return countinuousDate_; }
      set {
        countinuousDate_ = value;
      }
    }

    public const int GetRewardFieldNumber = 3;
    private global::Gamelogic.GetReward getReward_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    public const int RedDotFieldNumber = 4;
    private global::Gamelogic.RedDot redDot_;
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.RedDot RedDot {
      get { return redDot_; }
      set {
        redDot_ = value;
      }
    }

    /// <summary>
    /// Fields 3 and 4 are both messages, so they use tags 26, (3&lt;&lt;3)|2, and 34,
    /// (4&lt;&lt;3)|2. Each is written only when its reference is non-null.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]

    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CountinuousDate != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CountinuousDate);
      }
      if (getReward_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetReward);
      }
      if (redDot_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RedDot);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // With only CountinuousDate set to 3, the size is 1 + 1 = 2. Each non-null nested message
      // adds 1 plus its length-prefixed size.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CountinuousDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      if (redDot_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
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
            CountinuousDate = input.ReadInt32();
            break;
          }
          case 26: {
            // GetReward here and RedDot under tag 34 are created only when their tags appear, so
            // both stay null for input that lacks them.
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
          case 34: {
            if (redDot_ == null) {
              redDot_ = new global::Gamelogic.RedDot();
            }
            input.ReadMessage(redDot_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
