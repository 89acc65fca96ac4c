/*
 * Carries the reply for viewing one position's lineup: a status, the unlocked suit ids, the arena
 * state and the selected hero. Its field numbers differ from ResGetFairArenaPageData's: the suit
 * ids are field 2 here and the arena state is field 3. WriteTo and CalculateSize walk the fields
 * in the same order under the same conditions, and MergeFrom reverses them while skipping unknown
 * tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
/// <summary>
/// 公平竞技场 查看获取某个位置的英雄阵容
/// </summary>
public sealed class ResGetFairHeroSuitData : pb::IMessage  {
  private static readonly pb::MessageParser<ResGetFairHeroSuitData> _parser = new pb::MessageParser<ResGetFairHeroSuitData>(() => new ResGetFairHeroSuitData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetFairHeroSuitData> Parser { get { return _parser; } }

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
  /// 已经解锁的suitId 查看用
  /// </summary>
  public const int SuitIdListFieldNumber = 2;
  /// <summary>
  /// ForInt32(18) selects the packed form (field 2, wire type 2), so all ids are written as one
  /// length-prefixed run.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_suitIdList_codec
      = pb::FieldCodec.ForInt32(18);
  private readonly pbc::RepeatedField<int> suitIdList_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> SuitIdList {
    get { return suitIdList_; }
  }

  /// <summary>
  /// 公平竞技场状态
  /// </summary>
  public const int FairArenaStatusFieldNumber = 3;
  private int fairArenaStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FairArenaStatus {
    get { return fairArenaStatus_; }
    set {
      fairArenaStatus_ = value;
    }
  }

  /// <summary>
  /// 己方已经出战选中的英雄 查看用
  /// </summary>
  public const int SelectHeroFieldNumber = 4;
  private global::Gamelogic.FairHeroInfo selectHero_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.FairHeroInfo SelectHero {
    get { return selectHero_; }
    set {
      selectHero_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Sits between ReqStatus and FairArenaStatus to keep field-number order. An empty list writes
    // nothing.
    suitIdList_.WriteTo(output, _repeated_suitIdList_codec);
    if (FairArenaStatus != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(FairArenaStatus);
    }
    if (selectHero_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(SelectHero);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    // For example, ids 4 and 7 cost a tag byte, a length byte of 2 and two one-byte values, which
    // is 4 bytes.
    size += suitIdList_.CalculateSize(_repeated_suitIdList_codec);
    if (FairArenaStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
    }
    if (selectHero_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectHero);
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
        // Accepts packed tag 18 and unpacked tag 16 (2 << 3 | 0), appending each value to
        // SuitIdList. A tag 16 here is read as a suit id, not as arena state, because field 2 is
        // the list in this message.
        case 18:
        case 16: {
          suitIdList_.AddEntriesFrom(input, _repeated_suitIdList_codec);
          break;
        }
        case 24: {
          FairArenaStatus = input.ReadInt32();
          break;
        }
        case 34: {
          // When tag 34 repeats, the data merges into the existing SelectHero instead of replacing
          // it.
          if (selectHero_ == null) {
            selectHero_ = new global::Gamelogic.FairHeroInfo();
          }
          input.ReadMessage(selectHero_);
          break;
        }
      }
    }
  }

}
}
#endregion
