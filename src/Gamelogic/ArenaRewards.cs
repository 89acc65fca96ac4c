/*
 * Describes one rank band and its rewards as a protobuf message: two int32 bounds plus a list of
 * CommonRewardData messages. WriteTo emits the fields in field-number order and skips zero bounds.
 * CalculateSize counts exactly the same bytes, which an enclosing message relies on for its length
 * prefix. MergeFrom reads tags until the input ends.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 排名奖励
  /// </summary>
  public sealed class ArenaRewards : pb::IMessage {
    private static readonly pb::MessageParser<ArenaRewards> _parser = new pb::MessageParser<ArenaRewards>(() => new ArenaRewards());

    /// <summary>
    /// 排名
    /// </summary>
    public const int RankFromFieldNumber = 1;
    private int rankFrom_;
    /// <summary>
    /// 排名
    /// </summary>
    public const int RankToFieldNumber = 2;
    private int rankTo_;
    /// <summary>
    /// 奖励列表
    /// </summary>
    public const int RewardListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.CommonRewardData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewardList_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ArenaRewards> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RankFrom {
      get { return rankFrom_; }
      set {
        rankFrom_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RankTo {
      get { return rankTo_; }
      set {
        rankTo_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.CommonRewardData> RewardList {
      get { return rewardList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default and is not written; a reader that finds no field 1 leaves
      // RankFrom at 0, so 0 still round-trips.
      if (RankFrom != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RankFrom);
      }
      if (RankTo != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RankTo);
      }
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RankFrom != 0) {
        // One byte covers the tag, as field numbers up to 15 fit in a one-byte key. A negative
        // bound is sign-extended to ten varint bytes, so RankFrom = -1 adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankFrom);
      }
      if (RankTo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankTo);
      }
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; merging into a filled instance
      // overwrites the bounds but appends to RewardList.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped, not kept for a later WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            RankFrom = input.ReadInt32();
            break;
          }
          case 16: {
            RankTo = input.ReadInt32();
            break;
          }
          case 26: {
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
