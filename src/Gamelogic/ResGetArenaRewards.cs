/*
 * Response message with a ReqStatus submessage, two lists of ArenaRewards and an int32 rank. The
 * two lists share an element type and differ only in field number and tag: 18 for
 * DailyArenaRewards and 26 for SeasonArenaRewards. Those tags are all that keeps the two lists
 * apart on the wire. WriteTo, CalculateSize and MergeFrom treat the fields in the same order,
 * skipping a null status and a zero rank.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 领取排名奖励的结果
  /// </summary>
  public sealed class ResGetArenaRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaRewards> _parser = new pb::MessageParser<ResGetArenaRewards>(() => new ResGetArenaRewards());

    /// <summary>
    /// 请求状态
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 每日竞技奖励
    /// </summary>
    public const int DailyArenaRewardsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.ArenaRewards> _repeated_dailyArenaRewards_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ArenaRewards.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ArenaRewards> dailyArenaRewards_ = new pbc::RepeatedField<global::Gamelogic.ArenaRewards>();
    /// <summary>
    /// 赛季竞技奖励
    /// </summary>
    public const int SeasonArenaRewardsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.ArenaRewards> _repeated_seasonArenaRewards_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ArenaRewards.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ArenaRewards> seasonArenaRewards_ = new pbc::RepeatedField<global::Gamelogic.ArenaRewards>();
    /// <summary>
    /// 我的排名
    /// </summary>
    public const int MyRankFieldNumber = 4;
    /// <summary>
    /// Zero is not written, so a reader gets 0 both for rank 0 and for an absent field.
    /// </summary>
    private int myRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaRewards> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ArenaRewards> DailyArenaRewards {
      get { return dailyArenaRewards_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ArenaRewards> SeasonArenaRewards {
      get { return seasonArenaRewards_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each list writes its entries in list order, and an empty list adds nothing.
      dailyArenaRewards_.WriteTo(output, _repeated_dailyArenaRewards_codec);
      seasonArenaRewards_.WriteTo(output, _repeated_seasonArenaRewards_codec);
      if (MyRank != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MyRank);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each band costs 1 tag byte, its varint length and its own CalculateSize; a 7-byte band
      // adds 9.
      size += dailyArenaRewards_.CalculateSize(_repeated_dailyArenaRewards_codec);
      size += seasonArenaRewards_.CalculateSize(_repeated_seasonArenaRewards_codec);
      if (MyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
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
            // Created on the first field 1; any further occurrences merge into it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Entries are appended, so bands from several tag 18 occurrences accumulate in arrival
            // order on top of any existing ones.
            dailyArenaRewards_.AddEntriesFrom(input, _repeated_dailyArenaRewards_codec);
            break;
          }
          case 26: {
            seasonArenaRewards_.AddEntriesFrom(input, _repeated_seasonArenaRewards_codec);
            break;
          }
          case 32: {
            // ReadInt32 reverses the ten-byte sign-extended form, so a negative rank reads back
            // intact.
            MyRank = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
