/*
 * Holds a ReqStatus message, a list of ArenaRewards messages and an integer MyRank, and converts
 * them to and from the Protocol Buffers wire format. The list is written, measured and read
 * through a shared static codec that pairs each element with tag 18, while the other two fields
 * are handled inline. Fields go out in field-number order: ReqStatus, then each list entry, then
 * MyRank.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 获取进阶竞技场奖励
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResGetAdvArenaRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResGetAdvArenaRewards> _parser = new pb::MessageParser<ResGetAdvArenaRewards>(() => new ResGetAdvArenaRewards());

    /// <summary>
    /// The list is created once and cannot be swapped out. Callers add or clear entries through
    /// SeasonAdvArenaRewards, which has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ArenaRewards> seasonAdvArenaRewards_ = new pbc::RepeatedField<global::Gamelogic.ArenaRewards>();

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "SeasonAdvArenaRewards" field.</summary>
    public const int SeasonAdvArenaRewardsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2*8+2 = 18). The codec uses ArenaRewards.Parser to build
    /// each element on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ArenaRewards> _repeated_seasonAdvArenaRewards_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ArenaRewards.Parser);

    /// <summary>Field number for the "MyRank" field.</summary>
    public const int MyRankFieldNumber = 3;
    private int myRank_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGetAdvArenaRewards() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGetAdvArenaRewards> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.ArenaRewards> SeasonAdvArenaRewards {
      get { return seasonAdvArenaRewards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes one tag-plus-message record per element, in list order. An empty list writes
      // nothing.
      seasonAdvArenaRewards_.WriteTo(output, _repeated_seasonAdvArenaRewards_codec);
      if (MyRank != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MyRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Adds, for each element, one tag byte plus the element's length-prefixed size. For example,
      // two entries of 4 bytes each add 2 * (1 + 1 + 4) = 12.
      size += seasonAdvArenaRewards_.CalculateSize(_repeated_seasonAdvArenaRewards_codec);
      if (MyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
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
            // Each tag 18 appends one more entry. Reading into an instance that already has
            // entries keeps them and adds the new ones after.
            seasonAdvArenaRewards_.AddEntriesFrom(input, _repeated_seasonAdvArenaRewards_codec);
            break;
          }
          case 24: {
            MyRank = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
