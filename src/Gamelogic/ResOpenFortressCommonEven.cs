/*
 * Protobuf response that combines scalar fields, two optional nested messages and four repeated
 * fields (heroes, lost goods, grid ids and potion ids) under field numbers 1 to 9 and 12. Each
 * repeated field has a static codec that fixes its tag, and the same codec drives WriteTo,
 * CalculateSize and MergeFrom for that field. The two integer lists are written packed but are
 * read in either packed or unpacked form. Reading appends to the lists and merges into the nested
 * messages, so a reused instance keeps its old contents unless it is cleared first.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResOpenFortressCommonEven : pb::IMessage {
    /// <summary>
    /// The four lists are readonly and created up front, so they are never null. An empty list is
    /// simply not written.
    /// </summary>
    private readonly pbc::RepeatedField<ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<ReplayFortressHeroInfo>();
    private readonly pbc::RepeatedField<FortressGoodData> loseData_ = new pbc::RepeatedField<FortressGoodData>();
    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> currentUsedPotionIDList_ = new pbc::RepeatedField<int>();

    private static readonly pb::MessageParser<ResOpenFortressCommonEven> _parser = new pb::MessageParser<ResOpenFortressCommonEven>(() => new ResOpenFortressCommonEven());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2. For message lists, each element gets its own tag and
    /// length prefix instead of a packed block.
    /// </summary>
    private static readonly pb::FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(18, ReplayFortressHeroInfo.Parser);
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, which is field 5 holding length-delimited messages.
    /// </summary>
    private static readonly pb::FieldCodec<FortressGoodData> _repeated_loseData_codec
        = pb::FieldCodec.ForMessage(42, FortressGoodData.Parser);
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, which selects the packed encoding for field 6.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(50);
    /// <summary>
    /// Tag 98 is (12 &lt;&lt; 3) | 2, which selects the packed encoding for field 12.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_currentUsedPotionIDList_codec
        = pb::FieldCodec.ForInt32(98);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResOpenFortressCommonEven> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "HeroList" field.</summary>
    public const int HeroListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<ReplayFortressHeroInfo> HeroList {
      get { return heroList_; }
    }

    /// <summary>Field number for the "CurCoin" field.</summary>
    public const int CurCoinFieldNumber = 3;
    private int curCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CurCoin {
      get { return curCoin_; }
      set {
        curCoin_ = value;
      }
    }

    /// <summary>Field number for the "RewardData" field.</summary>
    public const int RewardDataFieldNumber = 4;
    private FortressRewardData rewardData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FortressRewardData RewardData {
      get { return rewardData_; }
      set {
        rewardData_ = value;
      }
    }

    /// <summary>Field number for the "LoseData" field.</summary>
    public const int LoseDataFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<FortressGoodData> LoseData {
      get { return loseData_; }
    }

    /// <summary>Field number for the "OverGridList" field.</summary>
    public const int OverGridListFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    /// <summary>Field number for the "IsExit" field.</summary>
    public const int IsExitFieldNumber = 7;
    private bool isExit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsExit {
      get { return isExit_; }
      set {
        isExit_ = value;
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 8;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "ResultTag" field.</summary>
    public const int ResultTagFieldNumber = 9;
    private int resultTag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ResultTag {
      get { return resultTag_; }
      set {
        resultTag_ = value;
      }
    }

    /// <summary>Field number for the "CurrentUsedPotionIDList" field.</summary>
    public const int CurrentUsedPotionIDListFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> CurrentUsedPotionIDList {
      get { return currentUsedPotionIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The write order follows field numbers, but readers accept fields in any order.
      heroList_.WriteTo(output, _repeated_heroList_codec);
      if (CurCoin != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CurCoin);
      }
      // Tag 34 is field 4 as a length-delimited nested message, written only when it is set.
      if (rewardData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RewardData);
      }
      loseData_.WriteTo(output, _repeated_loseData_codec);
      // Two hero entries are written as two separate tag-18 records, while the grid ids go out as
      // a single tag-50 block.
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      if (IsExit != false) {
        // Tag 56 is field 7 as a varint, and it is written only when the flag is true.
        output.WriteRawTag(56);
        output.WriteBool(IsExit);
      }
      if (Status != 0) {
        // Tags 64 and 72 are fields 8 and 9 as varints. Each is left out when its value is 0.
        output.WriteRawTag(64);
        output.WriteInt32(Status);
      }
      if (ResultTag != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ResultTag);
      }
      // The potion id list is written last, because field 12 is the highest field number.
      currentUsedPotionIDList_.WriteTo(output, _repeated_currentUsedPotionIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The codec supplies the size of each element's tag and length prefix, so the sum matches
      // what WriteTo emits for the heroes.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      if (CurCoin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurCoin);
      }
      if (rewardData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
      }
      size += loseData_.CalculateSize(_repeated_loseData_codec);
      // For the grid list [3, 4] the packed form costs tag 1 + length 1 + data 2 = 4 bytes.
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      // The bool adds a fixed two bytes: one tag byte and one value byte.
      if (IsExit != false) {
        size += 1 + 1;
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (ResultTag != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResultTag);
      }
      // Tag 98 still fits in a single varint byte, because 98 is below 128.
      size += currentUsedPotionIDList_.CalculateSize(_repeated_currentUsedPotionIDList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, and unknown tags fall through to SkipLastField and
      // are dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The status object is created lazily, and any later occurrence of field 1 merges into
            // the same instance.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 record is parsed by the parser of ReplayFortressHeroInfo and appended to
            // the list.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          case 24: {
            CurCoin = input.ReadInt32();
            break;
          }
          case 34: {
            if (rewardData_ == null) {
              // Field 4 follows the same create-then-merge pattern as field 1.
              rewardData_ = new FortressRewardData();
            }
            input.ReadMessage(rewardData_);
            break;
          }
          case 42: {
            // Each tag-42 record becomes one new entry appended to the lost-goods list.
            loseData_.AddEntriesFrom(input, _repeated_loseData_codec);
            break;
          }
          // Case 50 is a packed block for field 6 and case 48 is a single unpacked varint. Both
          // are appended to the same list.
          case 50:
          case 48: {
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          case 56: {
            IsExit = input.ReadBool();
            break;
          }
          case 64: {
            // Scalar fields are overwritten, so if a tag repeats, the last value wins.
            Status = input.ReadInt32();
            break;
          }
          case 72: {
            ResultTag = input.ReadInt32();
            break;
          }
          // Case 98 is a packed block and case 96 is a single varint, both for field 12.
          case 98:
          case 96: {
            currentUsedPotionIDList_.AddEntriesFrom(input, _repeated_currentUsedPotionIDList_codec);
            break;
          }
        }
      }
    }

  }
}
