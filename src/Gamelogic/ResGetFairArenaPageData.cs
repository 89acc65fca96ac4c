/*
 * Holds the arena page reply as a proto3 message of twelve fields: a status, the arena state, the
 * entry cost, three hero lists, the unlocked suit ids, a selected hero, the opponent's name and
 * lineup, season win and loss counts, and a ticket item. WriteTo emits the fields in field-number
 * order, and CalculateSize must count exactly the same bytes. MergeFrom decodes the fields by tag.
 * Scalars and the string are skipped at their default value, and nested messages are skipped while
 * null. Repeated fields go through per-field codecs whose tags must match the cases in MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 公平竞技场 get界面信息
/// </summary>
public sealed class ResGetFairArenaPageData : pb::IMessage  {
  /// <summary>
  /// Each parse through Parser starts from a new empty instance, which MergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<ResGetFairArenaPageData> _parser = new pb::MessageParser<ResGetFairArenaPageData>(() => new ResGetFairArenaPageData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetFairArenaPageData> Parser { get { return _parser; } }

  /// <summary>
  /// 返回状态
  /// </summary>
  public const int ReqStatusFieldNumber = 1;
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
  /// 参加竞技场消耗的钻石
  /// </summary>
  public const int JoinFairArenaComsumeFieldNumber = 3;
  private int joinFairArenaComsume_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int JoinFairArenaComsume {
    get { return joinFairArenaComsume_; }
    set {
      joinFairArenaComsume_ = value;
    }
  }

  /// <summary>
  /// 可供出战的英雄列表
  /// </summary>
  public const int SelectHeroListFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2). Each hero is written as its own
  /// length-prefixed entry, and the same tag must appear as a case in MergeFrom, or those entries
  /// are skipped on read.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_selectHeroList_codec
      = pb::FieldCodec.ForMessage(34, global::Gamelogic.FairHeroInfo.Parser);
  /// <summary>
  /// The list is readonly and exposed only through a getter, so callers can add or clear items but
  /// cannot replace the list. MergeFrom appends to it rather than clearing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> selectHeroList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> SelectHeroList {
    get { return selectHeroList_; }
  }

  /// <summary>
  /// 玩家在竞技场已经拥有的英雄 出战可用，查看用
  /// </summary>
  public const int UserHeroListFieldNumber = 5;
  /// <summary>
  /// Tag 42 is 5 &lt;&lt; 3 | 2, which gives one length-prefixed record per owned hero.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_userHeroList_codec
      = pb::FieldCodec.ForMessage(42, global::Gamelogic.FairHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> userHeroList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> UserHeroList {
    get { return userHeroList_; }
  }

  /// <summary>
  /// 已经解锁的suitId 查看用
  /// </summary>
  public const int SuitIdListFieldNumber = 6;
  /// <summary>
  /// Tag 50 (field 6, wire type 2) selects the packed form, so all ids are written as one
  /// length-prefixed block.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_suitIdList_codec
      = pb::FieldCodec.ForInt32(50);
  private readonly pbc::RepeatedField<int> suitIdList_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> SuitIdList {
    get { return suitIdList_; }
  }

  /// <summary>
  /// 己方已经出战选中的英雄 查看用
  /// </summary>
  public const int SelectHeroFieldNumber = 7;
  /// <summary>
  /// Null means absent. WriteTo skips it, and MergeFrom creates it the first time it sees tag 58.
  /// </summary>
  private global::Gamelogic.FairHeroInfo selectHero_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.FairHeroInfo SelectHero {
    get { return selectHero_; }
    set {
      selectHero_ = value;
    }
  }

  /// <summary>
  /// 对方玩家名
  /// </summary>
  public const int EnemyNameFieldNumber = 8;
  /// <summary>
  /// Starts as an empty string rather than null, so the EnemyName.Length checks in WriteTo and
  /// CalculateSize never dereference null.
  /// </summary>
  private string enemyName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string EnemyName {
    get { return enemyName_; }
    set {
      // Assigning null throws ArgumentNullException instead of storing it, which keeps the
      // non-null rule that the length checks rely on.
      enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 对方玩家阵容
  /// </summary>
  public const int EnemyTeamListFieldNumber = 9;
  /// <summary>
  /// Tag 74 is 9 &lt;&lt; 3 | 2, one length-prefixed record per enemy hero.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_enemyTeamList_codec
      = pb::FieldCodec.ForMessage(74, global::Gamelogic.FairHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> enemyTeamList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> EnemyTeamList {
    get { return enemyTeamList_; }
  }

  /// <summary>
  /// 赛季我方胜利次数
  /// </summary>
  public const int UserWinTimesFieldNumber = 10;
  private int userWinTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UserWinTimes {
    get { return userWinTimes_; }
    set {
      userWinTimes_ = value;
    }
  }

  /// <summary>
  /// 赛季我方失败次数
  /// </summary>
  public const int UserLoseTimesFieldNumber = 11;
  private int userLoseTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UserLoseTimes {
    get { return userLoseTimes_; }
    set {
      userLoseTimes_ = value;
    }
  }

  /// <summary>
  /// 公平竞技场剩余门票
  /// </summary>
  public const int RemainTicketFieldNumber = 12;
  /// <summary>
  /// Nested item message that stays null until it is assigned or tag 98 is read.
  /// </summary>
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
    // Checks the backing field because a null nested message is simply left out. The tag byte 10
    // and a length prefix come before the message's own bytes.
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (FairArenaStatus != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(FairArenaStatus);
    }
    if (JoinFairArenaComsume != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(JoinFairArenaComsume);
    }
    // Repeated fields write nothing when empty. Otherwise each codec emits one tag per element, or
    // one packed block for the suit ids.
    selectHeroList_.WriteTo(output, _repeated_selectHeroList_codec);
    userHeroList_.WriteTo(output, _repeated_userHeroList_codec);
    suitIdList_.WriteTo(output, _repeated_suitIdList_codec);
    if (selectHero_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(SelectHero);
    }
    if (EnemyName.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(EnemyName);
    }
    enemyTeamList_.WriteTo(output, _repeated_enemyTeamList_codec);
    if (UserWinTimes != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(UserWinTimes);
    }
    if (UserLoseTimes != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(UserLoseTimes);
    }
    if (remainTicket_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(RemainTicket);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each single-field term is 1 + payload because every tag here is below 128 and fits in one
    // varint byte. For example, FairArenaStatus 5 adds 2 bytes, and ReqStatus adds 1 plus its
    // length prefix plus its own size.
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (FairArenaStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
    }
    if (JoinFairArenaComsume != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinFairArenaComsume);
    }
    size += selectHeroList_.CalculateSize(_repeated_selectHeroList_codec);
    size += userHeroList_.CalculateSize(_repeated_userHeroList_codec);
    // The packed size is one tag byte, a length varint and the summed element varints. Ids 1, 2
    // and 300 give 1 + 1 + (1 + 1 + 2) = 6, and an empty list adds 0.
    size += suitIdList_.CalculateSize(_repeated_suitIdList_codec);
    if (selectHero_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectHero);
    }
    if (EnemyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
    }
    size += enemyTeamList_.CalculateSize(_repeated_enemyTeamList_codec);
    if (UserWinTimes != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserWinTimes);
    }
    if (UserLoseTimes != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserLoseTimes);
    }
    if (remainTicket_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainTicket);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of input. Unknown tags are skipped rather than
    // kept, so re-serializing this object drops them.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A second tag 10 merges into the existing ReqStatus instead of replacing it.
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
        case 24: {
          JoinFairArenaComsume = input.ReadInt32();
          break;
        }
        case 34: {
          selectHeroList_.AddEntriesFrom(input, _repeated_selectHeroList_codec);
          break;
        }
        case 42: {
          userHeroList_.AddEntriesFrom(input, _repeated_userHeroList_codec);
          break;
        }
        // Both encodings of field 6 are accepted: 50 for a packed block and 48 for a single
        // unpacked varint (6 << 3 | 0). AddEntriesFrom appends in either case.
        case 50:
        case 48: {
          suitIdList_.AddEntriesFrom(input, _repeated_suitIdList_codec);
          break;
        }
        case 58: {
          if (selectHero_ == null) {
            selectHero_ = new global::Gamelogic.FairHeroInfo();
          }
          input.ReadMessage(selectHero_);
          break;
        }
        case 66: {
          EnemyName = input.ReadString();
          break;
        }
        case 74: {
          enemyTeamList_.AddEntriesFrom(input, _repeated_enemyTeamList_codec);
          break;
        }
        // Scalars overwrite, so if tag 80 appears twice the last count wins.
        case 80: {
          UserWinTimes = input.ReadInt32();
          break;
        }
        case 88: {
          UserLoseTimes = input.ReadInt32();
          break;
        }
        case 98: {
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
