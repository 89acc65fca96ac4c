/*
 * Defines protobuf wire-format message classes for a purchase response, VIP reward listings and
 * claims, a countdown reward and a weekly sign-in page. Each class keeps its fields in private
 * backing members. WriteTo, CalculateSize and MergeFrom all walk the same fields in field-number
 * order, and they skip defaults such as 0, false, empty strings and null sub-messages.
 * CalculateSize must agree byte for byte with WriteTo, because an enclosing message's length
 * prefix is taken from it. MergeFrom reads tags until the stream yields 0, sends each tag to its
 * field and skips tags it does not know. Nested Types classes hold the element messages of
 * repeated fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  /// <summary>
  /// Response message with a ReqStatus sub-message, an integer commodity id, a LimitCommoditys
  /// sub-message and a GetRewardList sub-message; any of the three sub-messages may be null, and a
  /// null one is neither written nor counted.
  /// </summary>
  public sealed class ResPurchaseNewcomerStore : pb::IMessage {
    /// <summary>
    /// Shared by every parse through Parser; the factory lambda builds a new empty instance for
    /// each parse, so two parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<ResPurchaseNewcomerStore> _parser = new pb::MessageParser<ResPurchaseNewcomerStore>(() => new ResPurchaseNewcomerStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPurchaseNewcomerStore> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null until set or read; null means the field is absent, so WriteTo and CalculateSize both
    /// leave it out.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      // Stores the value as given with no null check, so assigning null clears the field rather
      // than throwing.
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "Commodityid" field.</summary>
    public const int CommodityidFieldNumber = 2;
    /// <summary>
    /// Defaults to 0, and 0 is never written, so a reader cannot tell an explicit zero id from an
    /// unset one.
    /// </summary>
    private int commodityid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Commodityid {
      get { return commodityid_; }
      set {
        commodityid_ = value;
      }
    }

    /// <summary>Field number for the "Commodity" field.</summary>
    public const int CommodityFieldNumber = 3;
    private LimitCommoditys commodity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LimitCommoditys Commodity {
      get { return commodity_; }
      set {
        commodity_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 4;
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (field 1 << 3) | wire type 2, a length-delimited field; WriteMessage first
      // writes the sub-message's size as a varint and then its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is (2 << 3) | 0, a varint field; a negative Commodityid is sign-extended to 64 bits
      // and takes ten bytes on the wire.
      if (Commodityid != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Commodityid);
      }
      // Tags 26 and 34 are fields 3 and 4 with wire type 2, following the same length-prefixed
      // pattern as ReqStatus.
      if (commodity_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Commodity);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field costs one tag byte, because every field number here is below 16 and so
      // its tag fits in one varint byte, plus the value's own size. ComputeMessageSize already
      // includes the length prefix. For example, Commodityid = 300 adds 1 + 2 = 3 bytes, since 300
      // needs two varint bytes.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Commodityid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Commodityid);
      }
      if (commodity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodity);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadTag returns 0 at the end of the input or at the end of the current length limit, and
      // that ends the loop.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Receives tags of unknown fields, and also known field numbers arriving with a
          // different wire type, because the switch matches the whole tag; SkipLastField discards
          // the value so reading continues with the next tag.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing sub-message is merged into rather than replaced, so a field that appears
            // twice in the input combines both copies; a new instance is created only when the
            // field was null.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // Scalar fields are overwritten, so when the tag appears more than once the last value
            // read wins.
            Commodityid = input.ReadInt32();
            break;
          }
          case 26: {
            if (commodity_ == null) {
              commodity_ = new LimitCommoditys();
            }
            input.ReadMessage(commodity_);
            break;
          }
          case 34: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Response message holding a status, a list of VipRewards entries and an overall VIP level as
  /// field 3.
  /// </summary>
  public sealed class ResNewcomerVipRewardsData : pb::IMessage {
    private static readonly pb::MessageParser<ResNewcomerVipRewardsData> _parser = new pb::MessageParser<ResNewcomerVipRewardsData>(() => new ResNewcomerVipRewardsData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResNewcomerVipRewardsData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One list entry: an integer level, a repeated CommonRewardData list and a boolean flag,
      /// each written only when it is not its default.
      /// </summary>
      public sealed class VipRewards : pb::IMessage {
        private static readonly pb::MessageParser<VipRewards> _parser = new pb::MessageParser<VipRewards>(() => new VipRewards());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<VipRewards> Parser { get { return _parser; } }

        /// <summary>Field number for the "VipLevel" field.</summary>
        public const int VipLevelFieldNumber = 1;
        private int vipLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int VipLevel {
          get { return vipLevel_; }
          set {
            vipLevel_ = value;
          }
        }

        /// <summary>Field number for the "Rewards" field.</summary>
        public const int RewardsFieldNumber = 2;
        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2; message elements cannot be packed, so each element is
        /// written with its own tag and length prefix.
        /// </summary>
        private static readonly pb::FieldCodec<CommonRewardData> _repeated_rewards_codec
            = pb::FieldCodec.ForMessage(18, CommonRewardData.Parser);
        /// <summary>
        /// Readonly and created with the object, so it is never null and needs no null check;
        /// callers change its contents through the RepeatedField but cannot swap the list out.
        /// </summary>
        private readonly pbc::RepeatedField<CommonRewardData> rewards_ = new pbc::RepeatedField<CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<CommonRewardData> Rewards {
          get { return rewards_; }
        }

        /// <summary>Field number for the "IsGot" field.</summary>
        public const int IsGotFieldNumber = 3;
        private bool isGot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsGot {
          get { return isGot_; }
          set {
            isGot_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (VipLevel != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(VipLevel);
          }
          // Writes one tag-18 record per element in list order; an empty list writes no bytes at
          // all.
          rewards_.WriteTo(output, _repeated_rewards_codec);
          // Tag 24 is (3 << 3) | 0; only true is written, so a reader treats a missing field as
          // false.
          if (IsGot != false) {
            output.WriteRawTag(24);
            output.WriteBool(IsGot);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (VipLevel != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
          }
          size += rewards_.CalculateSize(_repeated_rewards_codec);
          if (IsGot != false) {
            // A bool always encodes as a single varint byte, so a true flag costs one tag byte
            // plus one value byte.
            size += 1 + 1;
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
                VipLevel = input.ReadInt32();
                break;
              }
              case 18: {
                // AddEntriesFrom appends, so elements from every tag-18 occurrence collect in
                // arrival order, and merging into a message that already has entries keeps the old
                // ones.
                rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
                break;
              }
              case 24: {
                IsGot = input.ReadBool();
                break;
              }
            }
          }
        }
      }

    }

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

    /// <summary>Field number for the "VipRewardsList" field.</summary>
    public const int VipRewardsListFieldNumber = 2;
    /// <summary>
    /// Uses the same tag 18 as the nested Rewards codec, but here it marks this outer message's
    /// field 2; the two tags only mean something within their own message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResNewcomerVipRewardsData.Types.VipRewards> _repeated_vipRewardsList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResNewcomerVipRewardsData.Types.VipRewards.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ResNewcomerVipRewardsData.Types.VipRewards> vipRewardsList_ = new pbc::RepeatedField<global::Gamelogic.ResNewcomerVipRewardsData.Types.VipRewards>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResNewcomerVipRewardsData.Types.VipRewards> VipRewardsList {
      get { return vipRewardsList_; }
    }

    /// <summary>Field number for the "VipLevel" field.</summary>
    public const int VipLevelFieldNumber = 3;
    /// <summary>
    /// This outer field 3 is separate from the per-entry VipLevel, which is field 1 inside
    /// VipRewards.
    /// </summary>
    private int vipLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty VipRewardsList writes nothing, which matches the zero bytes CalculateSize counts
      // for it.
      vipRewardsList_.WriteTo(output, _repeated_vipRewardsList_codec);
      if (VipLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(VipLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // RepeatedField.CalculateSize adds tag, length prefix and body for each element using the
      // same codec that WriteTo uses, so the two stay in step.
      size += vipRewardsList_.CalculateSize(_repeated_vipRewardsList_codec);
      if (VipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends rather than clearing, so a message reused across MergeFrom calls keeps
            // growing its list.
            vipRewardsList_.AddEntriesFrom(input, _repeated_vipRewardsList_codec);
            break;
          }
          case 24: {
            VipLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Response message with a status, an integer detail id and a GetRewardList sub-message.
  /// </summary>
  public sealed class ResGetNewcomerVipRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResGetNewcomerVipRewards> _parser = new pb::MessageParser<ResGetNewcomerVipRewards>(() => new ResGetNewcomerVipRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetNewcomerVipRewards> Parser { get { return _parser; } }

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

    /// <summary>Field number for the "DetailId" field.</summary>
    public const int DetailIdFieldNumber = 2;
    /// <summary>
    /// Defaults to 0, which is left off the wire and reads back as 0.
    /// </summary>
    private int detailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetailId {
      get { return detailId_; }
      set {
        detailId_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 3;
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is field 2 as a varint; the following tag 26 is field 3 as a length-delimited
      // sub-message.
      if (DetailId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DetailId);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (DetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DetailId);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            DetailId = input.ReadInt32();
            break;
          }
          case 26: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Request message carrying a string user id and an integer detail id; both are left out when
  /// they hold their defaults.
  /// </summary>
  public sealed class ReqGetNewcomerVipRewards : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetNewcomerVipRewards> _parser = new pb::MessageParser<ReqGetNewcomerVipRewards>(() => new ReqGetNewcomerVipRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetNewcomerVipRewards> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so Length can be read at once.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps userId_ non-null so the
        // UserId.Length checks in WriteTo and CalculateSize cannot fail.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DetailId" field.</summary>
    public const int DetailIdFieldNumber = 2;
    private int detailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetailId {
      get { return detailId_; }
      set {
        detailId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited; WriteString writes the UTF-8 byte count and then the
      // bytes, and an empty id is left out entirely.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (DetailId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DetailId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus their length prefix, not characters: a
        // three-character ASCII id gives 1 tag + 1 length + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (DetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DetailId);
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
            // The value goes through the setter, and ReadString returns a decoded UTF-8 string
            // that passes the not-null check.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            DetailId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Response message with a status, a single GetReward sub-message and a CountdownData
  /// sub-message, all three nullable.
  /// </summary>
  public sealed class ResGetCountdownReward : pb::IMessage {
    private static readonly pb::MessageParser<ResGetCountdownReward> _parser = new pb::MessageParser<ResGetCountdownReward>(() => new ResGetCountdownReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetCountdownReward> Parser { get { return _parser; } }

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

    /// <summary>Field number for the "GetReward" field.</summary>
    public const int GetRewardFieldNumber = 2;
    private GetReward getReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    /// <summary>Field number for the "NextCountdown" field.</summary>
    public const int NextCountdownFieldNumber = 3;
    private CountdownData nextCountdown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CountdownData NextCountdown {
      get { return nextCountdown_; }
      set {
        nextCountdown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getReward_ != null) {
        // Tag 18 here is field 2 as a single length-delimited sub-message, not a repeated list.
        output.WriteRawTag(18);
        output.WriteMessage(GetReward);
      }
      if (nextCountdown_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(NextCountdown);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      if (nextCountdown_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NextCountdown);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // As with the other sub-messages, a repeated field-2 entry merges into the existing
            // GetReward instead of replacing it.
            if (getReward_ == null) {
              getReward_ = new GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
          case 26: {
            if (nextCountdown_ == null) {
              nextCountdown_ = new CountdownData();
            }
            input.ReadMessage(nextCountdown_);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Response message with a status, a list of SignRewardData entries and four scalar fields, each
  /// written only when it is not zero or false.
  /// </summary>
  public sealed class ResGetWeeklySignPageData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetWeeklySignPageData> _parser = new pb::MessageParser<ResGetWeeklySignPageData>(() => new ResGetWeeklySignPageData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetWeeklySignPageData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One list entry: an integer Date and its CommonRewardData list.
      /// </summary>
      public sealed class SignRewardData : pb::IMessage {
        private static readonly pb::MessageParser<SignRewardData> _parser = new pb::MessageParser<SignRewardData>(() => new SignRewardData());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SignRewardData> Parser { get { return _parser; } }

        /// <summary>Field number for the "Date" field.</summary>
        public const int DateFieldNumber = 1;
        /// <summary>
        /// Stored and sent as a plain int32 varint; 0 is treated as unset and is never written.
        /// </summary>
        private int date_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Date {
          get { return date_; }
          set {
            date_ = value;
          }
        }

        /// <summary>Field number for the "Rewards" field.</summary>
        public const int RewardsFieldNumber = 2;
        private static readonly pb::FieldCodec<CommonRewardData> _repeated_rewards_codec
            = pb::FieldCodec.ForMessage(18, CommonRewardData.Parser);
        private readonly pbc::RepeatedField<CommonRewardData> rewards_ = new pbc::RepeatedField<CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<CommonRewardData> Rewards {
          get { return rewards_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Date != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(Date);
          }
          // Each reward is written as its own tag-18 record after Date; an empty list adds
          // nothing.
          rewards_.WriteTo(output, _repeated_rewards_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Date != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Date);
          }
          size += rewards_.CalculateSize(_repeated_rewards_codec);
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
                Date = input.ReadInt32();
                break;
              }
              case 18: {
                // Appends to rewards_, so repeated tag-18 records add up rather than replace one
                // another.
                rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
                break;
              }
            }
          }
        }
      }

    }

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

    /// <summary>Field number for the "SignRewardList" field.</summary>
    public const int SignRewardListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.ResGetWeeklySignPageData.Types.SignRewardData> _repeated_signRewardList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetWeeklySignPageData.Types.SignRewardData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ResGetWeeklySignPageData.Types.SignRewardData> signRewardList_ = new pbc::RepeatedField<global::Gamelogic.ResGetWeeklySignPageData.Types.SignRewardData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResGetWeeklySignPageData.Types.SignRewardData> SignRewardList {
      get { return signRewardList_; }
    }

    /// <summary>Field number for the "CountinuousDate" field.</summary>
    public const int CountinuousDateFieldNumber = 3;
    /// <summary>
    /// Field 3, a varint with tag 24; the name is spelled this way in both the property and the
    /// field-number constant, and code that refers to it must match.
    /// </summary>
    private int countinuousDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountinuousDate {
      get { return countinuousDate_; }
      set {
        countinuousDate_ = value;
      }
    }

    /// <summary>Field number for the "IsGotToday" field.</summary>
    public const int IsGotTodayFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 32; false is never written, so an absent field reads back as false.
    /// </summary>
    private bool isGotToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGotToday {
      get { return isGotToday_; }
      set {
        isGotToday_ = value;
      }
    }

    /// <summary>Field number for the "ActivityLeftTime" field.</summary>
    public const int ActivityLeftTimeFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 40, an int64 varint; WriteInt64 does no zigzag encoding, so a negative value
    /// takes ten bytes.
    /// </summary>
    private long activityLeftTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ActivityLeftTime {
      get { return activityLeftTime_; }
      set {
        activityLeftTime_ = value;
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 6;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
        output.WriteBool(IsGotToday);
      }
      // Tag 40 is (5 << 3) | 0; a 0L value is left out and reads back as 0.
      if (ActivityLeftTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(ActivityLeftTime);
      }
      if (IconId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(IconId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (ActivityLeftTime != 0L) {
        // For example, ActivityLeftTime = 1000 needs two varint bytes, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ActivityLeftTime);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Elements from every tag-18 record are appended to signRewardList_ in the order they
            // arrive.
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
          case 40: {
            // ReadInt64 reads the plain varint that WriteInt64 produced, so any long value
            // round-trips unchanged.
            ActivityLeftTime = input.ReadInt64();
            break;
          }
          case 48: {
            IconId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
