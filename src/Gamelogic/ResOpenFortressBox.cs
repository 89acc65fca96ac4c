/*
 * Carries the reply to opening a box: a ReqStatus sub-message, a monster flag with the monster's
 * id, level and rank, a FortressGetReward sub-message, a list of grid ids and an exit flag.
 * WriteTo emits the fields in field-number order, and CalculateSize adds up the same fields under
 * the same tests. The two methods must change together, or any length prefix built from
 * CalculateSize will disagree with the bytes written. MergeFrom accepts the fields in any order
 * and merges them into what is already present.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 返回开启宝箱
  /// </summary>
  public sealed class ResOpenFortressBox : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenFortressBox> _parser = new pb::MessageParser<ResOpenFortressBox>(() => new ResOpenFortressBox());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenFortressBox> Parser { get { return _parser; } }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent. WriteTo and CalculateSize test this field for null rather than for a
    /// default value, and the setter accepts null to clear it.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "isMonster" field.</summary>
    public const int IsMonsterFieldNumber = 2;
    private bool isMonster_;
    /// <summary>
    ///是否遭遇怪物，否则有可能宝藏
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMonster {
      get { return isMonster_; }
      set {
        isMonster_ = value;
      }
    }

    /// <summary>Field number for the "monsterId" field.</summary>
    public const int MonsterIdFieldNumber = 3;
    /// <summary>
    /// Nothing in this class ties this id to IsMonster; a zero id is simply not sent and reads back
    /// as 0.
    /// </summary>
    private int monsterId_;
    /// <summary>
    ///怪物id，是怪物的情況下
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
      }
    }

    /// <summary>Field number for the "monsterLevel" field.</summary>
    public const int MonsterLevelFieldNumber = 4;
    private int monsterLevel_;
    /// <summary>
    ///怪物等级，是怪物的情況下
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MonsterLevel {
      get { return monsterLevel_; }
      set {
        monsterLevel_ = value;
      }
    }

    /// <summary>Field number for the "monsterRank" field.</summary>
    public const int MonsterRankFieldNumber = 5;
    private int monsterRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MonsterRank {
      get { return monsterRank_; }
      set {
        monsterRank_ = value;
      }
    }

    /// <summary>Field number for the "getReward" field.</summary>
    public const int GetRewardFieldNumber = 6;
    private global::Gamelogic.FortressGetReward getReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    /// <summary>Field number for the "overGridList" field.</summary>
    public const int OverGridListFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, so the list is written packed: one tag, one length, then
    /// the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(58);
    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    /// <summary>Field number for the "isExit" field.</summary>
    public const int IsExitFieldNumber = 8;
    private bool isExit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsExit {
      get { return isExit_; }
      set {
        isExit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Sub-messages are written with a length prefix taken from their own size, so their
      // CalculateSize must match what they write.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IsMonster != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsMonster);
      }
      if (MonsterId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MonsterId);
      }
      if (MonsterLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MonsterLevel);
      }
      if (MonsterRank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MonsterRank);
      }
      if (getReward_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(GetReward);
      }
      // The list sits between GetReward and IsExit to keep field-number order. An empty list emits
      // no bytes at all.
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      if (IsExit != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsExit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IsMonster != false) {
        // A bool is always one varint byte, so its size is a tag byte plus one, with no compute
        // helper needed.
        size += 1 + 1;
      }
      if (MonsterId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterId);
      }
      if (MonsterLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterLevel);
      }
      if (MonsterRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterRank);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      // Packed example: grid ids [1, 2, 300] give 1 tag + 1 length + (1 + 1 + 2) payload = 6
      // bytes. An empty list adds 0.
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      if (IsExit != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so re-serializing the message drops them.
            input.SkipLastField();
            break;
          case 10: {
            // A second tag 10 merges into the existing ReqStatus instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IsMonster = input.ReadBool();
            break;
          }
          case 24: {
            MonsterId = input.ReadInt32();
            break;
          }
          case 32: {
            MonsterLevel = input.ReadInt32();
            break;
          }
          case 40: {
            MonsterRank = input.ReadInt32();
            break;
          }
          case 50: {
            // GetReward follows the same rule: it is created on first sight, and each later tag-50
            // payload merges into it.
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.FortressGetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
          // Both the packed form (58) and the one-value-per-tag form (56) of field 7 land in the
          // same list. AddEntriesFrom picks the decoding from the tag and appends.
          case 58:
          case 56: {
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          case 64: {
            IsExit = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}
