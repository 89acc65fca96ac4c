/*
 * Carries the reply to opening a treasure: a ReqStatus sub-message, a list of
 * ReplayFortressHeroInfo entries, a list of grid ids, an exit flag, an updated hero id and a
 * FortressGetReward sub-message. It follows the same pattern as ResOpenFortressBox but with
 * different numbering: here the grid list is field 3, with tag 26 when packed and 24 when not.
 * WriteTo and CalculateSize must visit the same fields under the same tests. MergeFrom appends to
 * both lists and merges into any existing sub-messages.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 返回开启宝藏
  /// </summary>
  public sealed class ResOpenFortressRestore : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenFortressRestore> _parser = new pb::MessageParser<ResOpenFortressRestore>(() => new ResOpenFortressRestore());

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "heroList" field.</summary>
    public const int HeroListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 as a length-delimited message. Each hero entry is written with its own tag
    /// and length and is never packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayFortressHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage<global::Gamelogic.ReplayFortressHeroInfo>(18, global::Gamelogic.ReplayFortressHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenFortressRestore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> HeroList {
      get { return heroList_; }
    }

    /// <summary>Field number for the "overGridList" field.</summary>
    public const int OverGridListFieldNumber = 3;
    /// <summary>
    /// Tag 26 makes field 3 packed: one tag, a length, then every grid id as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///前方已经完成过的网格id列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    /// <summary>Field number for the "isExit" field.</summary>
    public const int IsExitFieldNumber = 4;
    private bool isExit_;
    /// <summary>
    ///是否停止，来着网络
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsExit {
      get { return isExit_; }
      set {
        isExit_ = value;
      }
    }

    /// <summary>Field number for the "updateHeroId" field.</summary>
    public const int UpdateHeroIdFieldNumber = 5;
    private int updateHeroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UpdateHeroId {
      get { return updateHeroId_; }
      set {
        updateHeroId_ = value;
      }
    }

    /// <summary>Field number for the "getReward" field.</summary>
    public const int GetRewardFieldNumber = 6;
    /// <summary>
    /// Null means absent. The setter does not reject null, so assigning null removes the field from
    /// the output.
    /// </summary>
    private global::Gamelogic.FortressGetReward getReward_;
    /// <summary>
    ///获得的奖励来源对应类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Both lists follow ReqStatus in field order. Empty lists emit nothing, so a reply with no
      // heroes and no grids costs no bytes for them.
      heroList_.WriteTo(output, _repeated_heroList_codec);
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      if (IsExit != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsExit);
      }
      // A zero UpdateHeroId is not sent and reads back as 0, the same as when it was never set.
      if (UpdateHeroId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(UpdateHeroId);
      }
      if (getReward_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(GetReward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      // For example, the two grid ids 7 and 130 give 1 tag + 1 length + (1 + 2) payload = 5 bytes.
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      if (IsExit != false) {
        size += 1 + 1;
      }
      if (UpdateHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UpdateHeroId);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops to the end of input. Fields may arrive in any order, and the lists grow with each
      // matching tag rather than being cleared first.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and discarded.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          // Both encodings of field 3 are accepted: 26 for packed and 24 for one id per tag.
          case 26:
          case 24: {
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          case 32: {
            IsExit = input.ReadBool();
            break;
          }
          case 40: {
            UpdateHeroId = input.ReadInt32();
            break;
          }
          case 50: {
            // GetReward is created on first sight, and later tag-50 payloads merge into the same
            // instance.
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.FortressGetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
