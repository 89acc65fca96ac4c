/*
 * Carries an activity ranking page and converts it to and from protobuf wire format. The page
 * holds a ReqStatus, three int32 ids, two lists of nested messages (RankRecordList and Rewards),
 * the caller's own MyRank record and an int64 LeftSec. WriteTo emits fields in ascending
 * field-number order, CalculateSize mirrors it field by field, and MergeFrom accepts them in any
 * order. A change to any field has to be made in all three methods with the same tag. Otherwise
 * the size will not match the bytes written, or the field will be skipped on read.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Designer generated code
  #region Messages
  /// <summary>
  ///活动排行榜
  /// </summary>
  public sealed class ResGetActivityRankPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetActivityRankPage> _parser = new pb::MessageParser<ResGetActivityRankPage>(() => new ResGetActivityRankPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetActivityRankPage> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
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
    /// Codec for each list entry: 42 is field 5 with the length-delimited wire type (5 &lt;&lt; 3 |
    /// 2), and each element is written as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.RankRecordData.Parser);
    /// <summary>
    /// Readonly and exposed through a getter only, so callers fill or clear this list in place and
    /// it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    /// <summary>
    ///排行榜
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    /// <summary>Field number for the "Rewards" field.</summary>
    public const int RewardsFieldNumber = 6;
    /// <summary>
    /// Same scheme as the rank list, with tag 50 for field 6 (6 &lt;&lt; 3 | 2).
    /// </summary>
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
    /// Unlike the lists, this can be null. Null means not sent, and WriteTo skips it.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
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
      // An empty list writes nothing, so no null or count check is needed here. Entries keep their
      // list order.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (myRank_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(MyRank);
      }
      // Tag 64 is field 8 as a varint. A zero LeftSec is left off, so a receiver cannot tell zero
      // from absent.
      if (LeftSec != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte, since all field numbers here are below 16, plus its
      // payload.
      if (reqStatus_ != null) {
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
      // Adds, for each entry, one tag byte, a length prefix and the entry's own size. An empty
      // list adds 0.
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (myRank_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
      }
      if (LeftSec != 0L) {
        // For example, LeftSec = 3600 is a two-byte varint, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at end of input. Tags not listed are skipped by
      // SkipLastField rather than failing the parse.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An already set ReqStatus receives a merge of the incoming fields instead of being
            // replaced.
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
            // Each occurrence of tag 42 appends to the list and existing entries are kept, so
            // parsing into a used instance extends the list rather than replacing it.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 50: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
          case 58: {
            // As with ReqStatus, a second MyRank occurrence merges into the first rather than
            // replacing it.
            if (myRank_ == null) {
              myRank_ = new global::Gamelogic.RankRecordData();
            }
            input.ReadMessage(myRank_);
            break;
          }
          case 64: {
            // Scalars simply overwrite, so if tag 64 appears twice the later value wins.
            LeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
