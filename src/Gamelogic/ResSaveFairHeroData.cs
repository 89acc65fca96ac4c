/*
 * Represents the reply to saving a lineup: a status, the arena state, the list of heroes available
 * to fight, and at most one newly unlocked hero as a single nested message. WriteTo, CalculateSize
 * and MergeFrom share the same field order and tags (10, 16, 26, 34). Changing a tag in one of
 * them without the others breaks round-tripping.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 公平竞技场保存英雄阵容
/// </summary>
public sealed class ResSaveFairHeroData : pb::IMessage  {
  private static readonly pb::MessageParser<ResSaveFairHeroData> _parser = new pb::MessageParser<ResSaveFairHeroData>(() => new ResSaveFairHeroData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResSaveFairHeroData> Parser { get { return _parser; } }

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
  /// 可供出战的英雄列表
  /// </summary>
  public const int SelectHeroListFieldNumber = 3;
  private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_selectHeroList_codec
      = pb::FieldCodec.ForMessage(26, global::Gamelogic.FairHeroInfo.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> selectHeroList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> SelectHeroList {
    get { return selectHeroList_; }
  }

  /// <summary>
  /// 玩家新增解锁的英雄 成功返回
  /// </summary>
  public const int UserHeroListAddFieldNumber = 4;
  /// <summary>
  /// A single message, not a list: it is null when no hero was added. Repeated tag 34 entries merge
  /// into one object rather than accumulating.
  /// </summary>
  private global::Gamelogic.FairHeroInfo userHeroListAdd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.FairHeroInfo UserHeroListAdd {
    get { return userHeroListAdd_; }
    set {
      userHeroListAdd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (FairArenaStatus != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(FairArenaStatus);
    }
    selectHeroList_.WriteTo(output, _repeated_selectHeroList_codec);
    // Written last as field 4 with tag 34 (4 << 3 | 2), followed by its length and bytes.
    if (userHeroListAdd_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(UserHeroListAdd);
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
    // Adds zero when the list is empty, so a reply holding only a status costs 1 + length prefix +
    // the ReqStatus size.
    size += selectHeroList_.CalculateSize(_repeated_selectHeroList_codec);
    if (userHeroListAdd_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserHeroListAdd);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until the tag is 0. Any tag not listed below is skipped via SkipLastField.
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
          // Appends each tag-26 record to SelectHeroList without clearing earlier entries.
          selectHeroList_.AddEntriesFrom(input, _repeated_selectHeroList_codec);
          break;
        }
        case 34: {
          // The nested hero is created only on the first tag 34, and later occurrences are merged
          // into it.
          if (userHeroListAdd_ == null) {
            userHeroListAdd_ = new global::Gamelogic.FairHeroInfo();
          }
          input.ReadMessage(userHeroListAdd_);
          break;
        }
      }
    }
  }

}
}
#endregion
