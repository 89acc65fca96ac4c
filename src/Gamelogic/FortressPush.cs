/*
 * Defines the fortress response messages as protocol buffer types, each implementing pb::IMessage
 * directly. Each message has a static Parser, constants for its field numbers, properties, and
 * three methods that must agree on the wire layout. WriteTo writes each present field as a
 * one-byte tag followed by its payload. CalculateSize adds up exactly those bytes, so a caller can
 * size a buffer or a length prefix before writing. MergeFrom reads tags until the input ends and
 * routes each tag to its field. Every message has a ReqStatus submessage at field 1, and zero
 * integers and null submessages are left off the wire, so a reader sees them as defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

    #region Messages
    /// <summary>
    /// Response with a request status, two FortressGetReward submessages (coin and data), a list of
    /// integers at field 4 and an integer status at field 5.
    /// </summary>
    public sealed class ResFortressMonsterWin : pb::IMessage {
      /// <summary>
      /// Shared by all callers; parsing with it builds a new empty instance through this factory
      /// and then fills it with MergeFrom.
      /// </summary>
      private static readonly pb::MessageParser<ResFortressMonsterWin> _parser = new pb::MessageParser<ResFortressMonsterWin>(() => new ResFortressMonsterWin());
      /// <summary>
      /// Tells the debugger to step over this member, like every other member marked with the same
      /// attribute here.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResFortressMonsterWin> Parser { get { return _parser; } }

      /// <summary>
      /// A field's wire tag is (field number &lt;&lt; 3) | wire type; field 1 holds a
      /// length-delimited message (wire type 2), so 1 * 8 + 2 = 10, the tag that WriteTo writes and
      /// MergeFrom matches.
      /// </summary>
      public const int ReqStatusFieldNumber = 1;
      /// <summary>
      /// Null means the field is absent: WriteTo and CalculateSize skip it, and MergeFrom creates
      /// it the first time tag 10 appears.
      /// </summary>
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        // Assigning null is accepted and makes the field absent on the next WriteTo.
        set {
          reqStatus_ = value;
        }
      }

      public const int RewardCoinFieldNumber = 2;
      private FortressGetReward rewardCoin_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FortressGetReward RewardCoin {
        get { return rewardCoin_; }
        set {
          rewardCoin_ = value;
        }
      }

      public const int RewardDataFieldNumber = 3;
      private FortressGetReward rewardData_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FortressGetReward RewardData {
        get { return rewardData_; }
        set {
          rewardData_ = value;
        }
      }

      public const int OverGridListFieldNumber = 4;
      /// <summary>
      /// 34 is (4 &lt;&lt; 3) | 2, so the list is written packed: one tag, one byte length, then
      /// every value as a varint. For example, [1, 300] becomes 34, 3, 0x01, 0xAC, 0x02.
      /// </summary>
      private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
          = pb::FieldCodec.ForInt32(34);
      /// <summary>
      /// The list is readonly and has no setter; callers add or clear entries on the instance
      /// returned by OverGridList, which MergeFrom also appends to.
      /// </summary>
      private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<int> OverGridList {
        get { return overGridList_; }
      }

      public const int StatusFieldNumber = 5;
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
        if (reqStatus_ != null) {
          // WriteRawTag writes the pre-encoded tag byte as is; WriteMessage then writes the
          // submessage's size as a varint followed by its fields.
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        if (rewardCoin_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(RewardCoin);
        }
        if (rewardData_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(RewardData);
        }
        // An empty list writes nothing; a non-empty list writes a single packed block tagged 34.
        overGridList_.WriteTo(output, _repeated_overGridList_codec);
        // A Status of 0 is omitted and reads back as 0, so zero can't be told apart from a missing
        // value.
        if (Status != 0) {
          // 40 is (5 << 3) | 0, a varint field.
          output.WriteRawTag(40);
          output.WriteInt32(Status);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (rewardCoin_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardCoin);
        }
        if (rewardData_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
        }
        // Includes the tag and length prefix when the list is non-empty and adds 0 when it is
        // empty.
        size += overGridList_.CalculateSize(_repeated_overGridList_codec);
        if (Status != 0) {
          // Int32 values are varints, and negative ones are sign-extended to 10 bytes. Status 300
          // adds 1 + 2 = 3 bytes, while Status -1 adds 1 + 10 = 11.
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
              // Tags not listed below, including a known field number with an unexpected wire
              // type, are skipped and their data is dropped, not kept.
              input.SkipLastField();
              break;
            case 10: {
              // Created only when missing, so a second occurrence of tag 10 merges into the same
              // ReqStatus instead of replacing it.
              if (reqStatus_ == null) {
                reqStatus_ = new ReqStatus();
              }
              input.ReadMessage(reqStatus_);
              break;
            }
            case 18: {
              if (rewardCoin_ == null) {
                rewardCoin_ = new FortressGetReward();
              }
              input.ReadMessage(rewardCoin_);
              break;
            }
            case 26: {
              if (rewardData_ == null) {
                rewardData_ = new FortressGetReward();
              }
              input.ReadMessage(rewardData_);
              break;
            }
            // Both encodings of field 4 are accepted: packed (34) and one varint per entry (32 =
            // (4 << 3) | 0). AddEntriesFrom uses the tag it just read to pick the format.
            case 34:
            case 32: {
              overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
              break;
            }
            case 40: {
              // Each occurrence overwrites the last, so if the field appears twice, the second
              // value wins.
              Status = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status, a list of FortressRewardData at field 2 and a coin count
    /// held as a plain integer at field 3.
    /// </summary>
    public sealed class ResFortressBattleRewards : pb::IMessage {
      private static readonly pb::MessageParser<ResFortressBattleRewards> _parser = new pb::MessageParser<ResFortressBattleRewards>(() => new ResFortressBattleRewards());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResFortressBattleRewards> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int RewardDataFieldNumber = 2;
      /// <summary>
      /// Message lists are never packed: each element is written as its own tag 18, length and
      /// body, so three rewards produce three tag-18 entries.
      /// </summary>
      private static readonly pb::FieldCodec<FortressRewardData> _repeated_rewardData_codec
          = pb::FieldCodec.ForMessage(18, FortressRewardData.Parser);
      private readonly pbc::RepeatedField<FortressRewardData> rewardData_ = new pbc::RepeatedField<FortressRewardData>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<FortressRewardData> RewardData {
        get { return rewardData_; }
      }

      public const int RewardCoinFieldNumber = 3;
      private int rewardCoin_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int RewardCoin {
        get { return rewardCoin_; }
        set {
          rewardCoin_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // Written between field 1 and field 3 to keep ascending field order; an empty list writes
        // nothing.
        rewardData_.WriteTo(output, _repeated_rewardData_codec);
        if (RewardCoin != 0) {
          // 24 is (3 << 3) | 0. A RewardCoin of 0 is not written.
          output.WriteRawTag(24);
          output.WriteInt32(RewardCoin);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        // Sums the tag byte, length prefix and body of every element, or 0 for an empty list.
        size += rewardData_.CalculateSize(_repeated_rewardData_codec);
        if (RewardCoin != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardCoin);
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
              // Each tag-18 entry is parsed into a new FortressRewardData through its Parser and
              // appended. Entries split across the input end up in one list, in the order read.
              rewardData_.AddEntriesFrom(input, _repeated_rewardData_codec);
              break;
            }
            case 24: {
              // Last occurrence wins, as for every scalar field in these messages.
              RewardCoin = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status, an integer status at field 2 and a list of
    /// ReplayFortressHeroInfo at field 3.
    /// </summary>
    public sealed class ResFortressEnemyLose : pb::IMessage {
      private static readonly pb::MessageParser<ResFortressEnemyLose> _parser = new pb::MessageParser<ResFortressEnemyLose>(() => new ResFortressEnemyLose());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResFortressEnemyLose> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int StatusFieldNumber = 2;
      private int status_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Status {
        get { return status_; }
        set {
          status_ = value;
        }
      }

      public const int HeroListFieldNumber = 3;
      /// <summary>
      /// 26 is (3 &lt;&lt; 3) | 2; each hero is written as a separate length-delimited entry.
      /// </summary>
      private static readonly pb::FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec
          = pb::FieldCodec.ForMessage(26, ReplayFortressHeroInfo.Parser);
      private readonly pbc::RepeatedField<ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<ReplayFortressHeroInfo>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<ReplayFortressHeroInfo> HeroList {
        get { return heroList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // 16 is (2 << 3) | 0; a zero Status is left out.
        if (Status != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Status);
        }
        // The list is written last because it has the highest field number.
        heroList_.WriteTo(output, _repeated_heroList_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (Status != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
        }
        // For two heroes this adds 2 * (1 tag byte + length varint + body size).
        size += heroList_.CalculateSize(_repeated_heroList_codec);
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
            // Status arrives as a varint under tag 16.
            case 16: {
              Status = input.ReadInt32();
              break;
            }
            case 26: {
              // Appends to any heroes already in the list.
              heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status, coin and data rewards as FortressGetReward submessages, a
    /// floor and a map id as integers, and a hero list at field 6.
    /// </summary>
    public sealed class ResFortressBossRewardGet : pb::IMessage {
      private static readonly pb::MessageParser<ResFortressBossRewardGet> _parser = new pb::MessageParser<ResFortressBossRewardGet>(() => new ResFortressBossRewardGet());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResFortressBossRewardGet> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int RewardCoinFieldNumber = 2;
      /// <summary>
      /// Same type as RewardData; the two are told apart only by their tags, 18 and 26.
      /// </summary>
      private FortressGetReward rewardCoin_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FortressGetReward RewardCoin {
        get { return rewardCoin_; }
        set {
          rewardCoin_ = value;
        }
      }

      public const int RewardDataFieldNumber = 3;
      private FortressGetReward rewardData_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FortressGetReward RewardData {
        get { return rewardData_; }
        set {
          rewardData_ = value;
        }
      }

      public const int FloorFieldNumber = 4;
      private int floor_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Floor {
        get { return floor_; }
        set {
          floor_ = value;
        }
      }

      public const int MapIdFieldNumber = 5;
      private int mapId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int MapId {
        get { return mapId_; }
        set {
          mapId_ = value;
        }
      }

      public const int HeroListFieldNumber = 6;
      /// <summary>
      /// 50 is (6 &lt;&lt; 3) | 2. The tag still fits in one byte because field 6 is below 16.
      /// </summary>
      private static readonly pb::FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec
          = pb::FieldCodec.ForMessage(50, ReplayFortressHeroInfo.Parser);
      private readonly pbc::RepeatedField<ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<ReplayFortressHeroInfo>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<ReplayFortressHeroInfo> HeroList {
        get { return heroList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        if (rewardCoin_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(RewardCoin);
        }
        if (rewardData_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(RewardData);
        }
        // 32 is (4 << 3) | 0. A Floor of 0 is omitted and reads back as 0.
        if (Floor != 0) {
          output.WriteRawTag(32);
          output.WriteInt32(Floor);
        }
        // 40 is (5 << 3) | 0. A MapId of 0 is omitted in the same way.
        if (MapId != 0) {
          output.WriteRawTag(40);
          output.WriteInt32(MapId);
        }
        heroList_.WriteTo(output, _repeated_heroList_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (rewardCoin_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardCoin);
        }
        if (rewardData_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
        }
        if (Floor != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
        }
        if (MapId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
        }
        // With no other fields set, Floor 3 and MapId 12 give 2 + 2 = 4 bytes before the heroes
        // are added.
        size += heroList_.CalculateSize(_repeated_heroList_codec);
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
              // A repeated tag 18 merges into the existing coin reward instead of replacing it.
              if (rewardCoin_ == null) {
                rewardCoin_ = new FortressGetReward();
              }
              input.ReadMessage(rewardCoin_);
              break;
            }
            case 26: {
              if (rewardData_ == null) {
                rewardData_ = new FortressGetReward();
              }
              input.ReadMessage(rewardData_);
              break;
            }
            case 32: {
              // Floor and MapId are overwritten on each occurrence.
              Floor = input.ReadInt32();
              break;
            }
            case 40: {
              MapId = input.ReadInt32();
              break;
            }
            case 50: {
              // Heroes are appended, so a parsed message has as many heroes as tag-50 entries
              // read.
              heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status, a GetRewardList submessage at field 2 and an integer status
    /// at field 3.
    /// </summary>
    public sealed class ResFortressBossBoxGet : pb::IMessage {
      private static readonly pb::MessageParser<ResFortressBossBoxGet> _parser = new pb::MessageParser<ResFortressBossBoxGet>(() => new ResFortressBossBoxGet());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResFortressBossBoxGet> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int GetRewardsFieldNumber = 2;
      private GetRewardList getRewards_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public GetRewardList GetRewards {
        get { return getRewards_; }
        set {
          getRewards_ = value;
        }
      }

      public const int StatusFieldNumber = 3;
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
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // A null GetRewards is left off the wire, and on reading it stays null unless tag 18
        // appears.
        if (getRewards_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(GetRewards);
        }
        if (Status != 0) {
          // 24 is (3 << 3) | 0 for the status varint.
          output.WriteRawTag(24);
          output.WriteInt32(Status);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (getRewards_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
        }
        if (Status != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
        }
        // An instance with every field at its default returns 0 here, and WriteTo writes no bytes
        // for it.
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
              // Created only when missing, so repeated tag-18 entries merge into one
              // GetRewardList.
              if (getRewards_ == null) {
                getRewards_ = new GetRewardList();
              }
              input.ReadMessage(getRewards_);
              break;
            }
            case 24: {
              Status = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status and an integer cost at field 2.
    /// </summary>
    public sealed class ResRevivalFortressCost : pb::IMessage {
      private static readonly pb::MessageParser<ResRevivalFortressCost> _parser = new pb::MessageParser<ResRevivalFortressCost>(() => new ResRevivalFortressCost());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResRevivalFortressCost> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int CostFieldNumber = 2;
      private int cost_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Cost {
        get { return cost_; }
        set {
          cost_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // 16 is (2 << 3) | 0. A Cost of 0 is omitted, so with a null ReqStatus the message writes
        // zero bytes, and parsing zero bytes gives back null and 0.
        if (Cost != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Cost);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (Cost != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
        }
        // With ReqStatus null and Cost 50, the size is 1 + 1 = 2 bytes, because 50 fits in one
        // varint byte.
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
              // Cost is read as a signed varint under tag 16, and the last occurrence wins.
              Cost = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status, an integer diamond count at field 2 and a hero list at field
    /// 3.
    /// </summary>
    public sealed class ResRevivalFortressMake : pb::IMessage {
      private static readonly pb::MessageParser<ResRevivalFortressMake> _parser = new pb::MessageParser<ResRevivalFortressMake>(() => new ResRevivalFortressMake());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResRevivalFortressMake> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int DiamondFieldNumber = 2;
      private int diamond_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Diamond {
        get { return diamond_; }
        set {
          diamond_ = value;
        }
      }

      public const int HeroListFieldNumber = 3;
      private static readonly pb::FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec
          = pb::FieldCodec.ForMessage(26, ReplayFortressHeroInfo.Parser);
      private readonly pbc::RepeatedField<ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<ReplayFortressHeroInfo>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<ReplayFortressHeroInfo> HeroList {
        get { return heroList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // A Diamond of 0 is not written, so it reads back as 0.
        if (Diamond != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Diamond);
        }
        // Each hero goes out as its own tag-26 entry, after the scalar fields.
        heroList_.WriteTo(output, _repeated_heroList_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (Diamond != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
        }
        // The list's share is 0 when there are no heroes.
        size += heroList_.CalculateSize(_repeated_heroList_codec);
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
              // Diamond arrives as a varint under tag 16.
              Diamond = input.ReadInt32();
              break;
            }
            case 26: {
              // Appends each parsed hero to heroList_ without clearing earlier entries.
              heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Response with a request status and an integer grid type at field 2.
    /// </summary>
    public sealed class ResGetFortressCommonEven : pb::IMessage {
      private static readonly pb::MessageParser<ResGetFortressCommonEven> _parser = new pb::MessageParser<ResGetFortressCommonEven>(() => new ResGetFortressCommonEven());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResGetFortressCommonEven> Parser { get { return _parser; } }

      public const int ReqStatusFieldNumber = 1;
      private ReqStatus reqStatus_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      public const int GridTypeFieldNumber = 2;
      private int gridType_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GridType {
        get { return gridType_; }
        set {
          gridType_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        // A GridType of 0 is omitted and can't be told apart from an unset value.
        if (GridType != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(GridType);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (GridType != 0) {
          // A GridType of 200 adds 1 + 2 = 3 bytes, because values from 128 to 16383 take two
          // varint bytes.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridType);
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
              // Overwritten on each tag-16 occurrence; any other tag falls to the default branch
              // and is skipped.
              GridType = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    #endregion

  }
#endregion Designer generated code
