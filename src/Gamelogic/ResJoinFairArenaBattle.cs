/*
 * Encodes the reply to joining the arena battle: a status, the arena state, a list of all
 * candidate heroes, the heroes already picked and the remaining ticket item. WriteTo writes the
 * set fields in field-number order, and CalculateSize counts the same bytes. MergeFrom decodes by
 * tag, creating nested messages on demand and appending to the two lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 进入公平竞技场
/// </summary>
public sealed class ResJoinFairArenaBattle : pb::IMessage  {
  private static readonly pb::MessageParser<ResJoinFairArenaBattle> _parser = new pb::MessageParser<ResJoinFairArenaBattle>(() => new ResJoinFairArenaBattle());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResJoinFairArenaBattle> Parser { get { return _parser; } }

  /// <summary>
  /// 返回状态
  /// </summary>
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null until it is assigned or read, and left out of the output while null.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>
  /// 公平竞技场状态
  /// </summary>
  public const int FairArenaStatusFieldNumber = 2;
  private int fairArenaStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FairArenaStatus {
    get { return fairArenaStatus_; }
    set {
      fairArenaStatus_ = value;
    }
  }

  /// <summary>
  /// 所有选手列表
  /// </summary>
  public const int SelectHeroListFieldNumber = 3;
  /// <summary>
  /// Tag 26 is 3 &lt;&lt; 3 | 2, so each hero is length-prefixed on its own. If this tag stopped
  /// matching case 26 in MergeFrom, the written entries would be skipped and the list would read
  /// back empty.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_selectHeroList_codec
      = pb::FieldCodec.ForMessage(26, global::Gamelogic.FairHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> selectHeroList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> SelectHeroList {
    get { return selectHeroList_; }
  }

  /// <summary>
  /// 我方已经挑选的英雄
  /// </summary>
  public const int UserHeroListFieldNumber = 4;
  /// <summary>
  /// Tag 34 is 4 &lt;&lt; 3 | 2, with the same per-element layout as the candidate list.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_userHeroList_codec
      = pb::FieldCodec.ForMessage(34, global::Gamelogic.FairHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> userHeroList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> UserHeroList {
    get { return userHeroList_; }
  }

  /// <summary>
  /// 公平竞技场剩余门票
  /// </summary>
  public const int RemainTicketFieldNumber = 5;
  private global::Gamelogic.GoodData remainTicket_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GoodData RemainTicket {
    get { return remainTicket_; }
    set {
      remainTicket_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // A zero state is not sent and reads back as zero, the same as an absent field.
    if (FairArenaStatus != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(FairArenaStatus);
    }
    // Candidates are written before picked heroes because field 3 precedes field 4. Each list
    // emits nothing when it is empty.
    selectHeroList_.WriteTo(output, _repeated_selectHeroList_codec);
    userHeroList_.WriteTo(output, _repeated_userHeroList_codec);
    if (remainTicket_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(RemainTicket);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (FairArenaStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
    }
    // Each element costs its tag byte, a length varint and the hero's own size, so a 20-byte hero
    // adds 1 + 1 + 20 = 22.
    size += selectHeroList_.CalculateSize(_repeated_selectHeroList_codec);
    size += userHeroList_.CalculateSize(_repeated_userHeroList_codec);
    if (remainTicket_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainTicket);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0. Any unrecognized field is skipped by the default case
    // and not kept.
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
          FairArenaStatus = input.ReadInt32();
          break;
        }
        case 26: {
          // Appends, so calling MergeFrom on a message that already holds heroes adds to them
          // rather than replacing the list.
          selectHeroList_.AddEntriesFrom(input, _repeated_selectHeroList_codec);
          break;
        }
        case 34: {
          userHeroList_.AddEntriesFrom(input, _repeated_userHeroList_codec);
          break;
        }
        case 42: {
          // A repeated tag 42 merges into the same GoodData instance instead of creating a new
          // one.
          if (remainTicket_ == null) {
            remainTicket_ = new global::Gamelogic.GoodData();
          }
          input.ReadMessage(remainTicket_);
          break;
        }
      }
    }
  }

}
}
#endregion
