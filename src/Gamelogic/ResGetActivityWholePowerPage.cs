/*
 * Carries an activity power-ranking page and converts it to and from protobuf wire format. The
 * first eight fields match the rank page message: a ReqStatus, three int32 ids, the RankRecordList
 * and Rewards lists, MyRank and LeftSec. A ninth list, PowerLimit, holds RankLimitData entries.
 * WriteTo and CalculateSize walk the fields in the same order with the same skip rules, and
 * MergeFrom dispatches on the tag of each field read. Adding or renumbering a field therefore
 * means touching all three methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Designer generated code
  #region Messages
  /// <summary>
  /// Response
  /// </summary>
  public sealed class ResGetActivityWholePowerPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetActivityWholePowerPage> _parser = new pb::MessageParser<ResGetActivityWholePowerPage>(() => new ResGetActivityWholePowerPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetActivityWholePowerPage> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status: WriteTo omits it, and MergeFrom creates one on first read.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    ///状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 2;
    private int activityID_;
    /// <summary>
    ///活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>Field number for the "ModelDetailId" field.</summary>
    public const int ModelDetailIdFieldNumber = 3;
    private int modelDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ModelDetailId {
      get { return modelDetailId_; }
      set {
        modelDetailId_ = value;
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 4;
    private int iconId_;
    /// <summary>
    ///图标ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>Field number for the "RankRecordList" field.</summary>
    public const int RankRecordListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited (5 &lt;&lt; 3 | 2), and the codec writes and reads each
    /// entry under that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.RankRecordData.Parser);
    /// <summary>
    /// Never null and get-only, so callers change the list's contents, not the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    /// <summary>
    ///排名记录
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    /// <summary>Field number for the "Rewards" field.</summary>
    public const int RewardsFieldNumber = 6;
    private static readonly pb::FieldCodec<global::Gamelogic.ArenaRewards> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.ArenaRewards.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ArenaRewards> rewards_ = new pbc::RepeatedField<global::Gamelogic.ArenaRewards>();
    /// <summary>
    ///奖励
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ArenaRewards> Rewards {
      get { return rewards_; }
    }

    /// <summary>Field number for the "MyRank" field.</summary>
    public const int MyRankFieldNumber = 7;
    /// <summary>
    /// Can be null, in which case no field 7 is written.
    /// </summary>
    private global::Gamelogic.RankRecordData myRank_;
    /// <summary>
    ///自己排名数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.RankRecordData MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    /// <summary>Field number for the "LeftSec" field.</summary>
    public const int LeftSecFieldNumber = 8;
    private long leftSec_;
    /// <summary>
    ///剩余时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    /// <summary>Field number for the "PowerLimit" field.</summary>
    public const int PowerLimitFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9, length-delimited (9 &lt;&lt; 3 | 2). It still fits in one byte because
    /// field numbers up to 15 use a single tag byte.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankLimitData> _repeated_powerLimit_codec
        = pb::FieldCodec.ForMessage(74, global::Gamelogic.RankLimitData.Parser);
    /// <summary>
    /// Like the other lists, this is readonly and never null, and an empty list adds no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RankLimitData> powerLimit_ = new pbc::RepeatedField<global::Gamelogic.RankLimitData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankLimitData> PowerLimit {
      get { return powerLimit_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order. For ReqStatus, tag 10 is field 1 with the
      // length-delimited wire type.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      if (ModelDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ModelDetailId);
      }
      if (IconId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(IconId);
      }
      // Repeated fields need no emptiness check, since an empty list writes nothing.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (myRank_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(MyRank);
      }
      if (LeftSec != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(LeftSec);
      }
      // PowerLimit goes last, after LeftSec, matching its field number 9 and the order in which
      // CalculateSize adds it.
      powerLimit_.WriteTo(output, _repeated_powerLimit_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // One tag byte plus ComputeMessageSize, which counts the nested message's length prefix
        // and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (ModelDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      // Each list contributes, per entry, a tag byte, a length prefix and the entry size. For
      // example, three entries of 20 bytes each add 3 × (1 + 1 + 20) = 66.
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (myRank_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
      }
      if (LeftSec != 0L) {
        // A LeftSec of 86400 needs a three-byte varint, so this adds 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
      }
      // Must stay in step with the WriteTo call for PowerLimit, or a length prefix built from this
      // size will not match the bytes written.
      size += powerLimit_.CalculateSize(_repeated_powerLimit_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input. Tags not listed are skipped by
      // SkipLastField.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing ReqStatus is merged into rather than replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 24: {
            ModelDetailId = input.ReadInt32();
            break;
          }
          case 32: {
            IconId = input.ReadInt32();
            break;
          }
          case 42: {
            // Each tag 42 occurrence appends and entries already in the list stay, so merging the
            // same bytes twice doubles the list.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 50: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
          case 58: {
            // A second MyRank field merges into the first instance instead of replacing it.
            if (myRank_ == null) {
              myRank_ = new global::Gamelogic.RankRecordData();
            }
            input.ReadMessage(myRank_);
            break;
          }
          case 64: {
            LeftSec = input.ReadInt64();
            break;
          }
          case 74: {
            // Appends PowerLimit entries in the order read. Like the other lists, it is never
            // cleared here.
            powerLimit_.AddEntriesFrom(input, _repeated_powerLimit_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
