/*
 * Response message that carries a ReqStatus, a GoodData, a GetRewardList, an int32 position, a
 * list of WishPoolReward entries and an int32 plate type, encoded in protobuf wire format. The
 * message-typed fields stay null until they are set or read. WriteTo and CalculateSize skip null
 * messages, zero integers and an empty list under identical tests, so the computed size equals the
 * written length. MergeFrom sends each tag to its field, merges nested messages into existing
 * instances and appends list entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResWishPoolCall : pb::IMessage {
    private static readonly pb::MessageParser<ResWishPoolCall> _parser = new pb::MessageParser<ResWishPoolCall>(() => new ResWishPoolCall());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResWishPoolCall> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// This and the next two message fields share one pattern: null means unset, and reading
    /// creates the instance only when its tag appears.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "CostRemainder" field.</summary>
    public const int CostRemainderFieldNumber = 2;
    private GoodData costRemainder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData CostRemainder {
      get { return costRemainder_; }
      set {
        costRemainder_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 3;
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    /// <summary>Field number for the "LastRewardPos" field.</summary>
    public const int LastRewardPosFieldNumber = 4;
    private int lastRewardPos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastRewardPos {
      get { return lastRewardPos_; }
      set {
        lastRewardPos_ = value;
      }
    }

    /// <summary>Field number for the "WishPoolRewardList" field.</summary>
    public const int WishPoolRewardListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2); each reward is written as its own tag
    /// and length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.WishPoolReward> _repeated_wishPoolRewardList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.WishPoolReward.Parser);
    /// <summary>
    /// Readonly list exposed only by a getter; callers add or clear entries in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.WishPoolReward> wishPoolRewardList_ = new pbc::RepeatedField<global::Gamelogic.WishPoolReward>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.WishPoolReward> WishPoolRewardList {
      get { return wishPoolRewardList_; }
    }

    /// <summary>Field number for the "PlateType" field.</summary>
    public const int PlateTypeFieldNumber = 6;
    private int plateType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlateType {
      get { return plateType_; }
      set {
        plateType_ = value;
      }
    }

    /// <summary>
    /// Fields go out in number order: tags 10, 18 and 26 for the length-delimited messages, 32 and
    /// 48 for the varints, and the list between them as field 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (costRemainder_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CostRemainder);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
      // Zero is the default and is omitted, so a reader sees LastRewardPos as 0 both when it was
      // zero and when it was never set.
      if (LastRewardPos != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LastRewardPos);
      }
      wishPoolRewardList_.WriteTo(output, _repeated_wishPoolRewardList_codec);
      if (PlateType != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(PlateType);
      }
    }

    /// <summary>
    /// Each fixed-field term is one tag byte plus the value's encoded size, and for a message that
    /// size already includes its length prefix, e.g. a 3-byte nested message costs 1 + 1 + 3 = 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (costRemainder_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostRemainder);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (LastRewardPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastRewardPos);
      }
      size += wishPoolRewardList_.CalculateSize(_repeated_wishPoolRewardList_codec);
      if (PlateType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlateType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and discarded.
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
          case 18: {
            // Reuses the existing GoodData so multiple occurrences of field 2 merge, rather than
            // the last replacing the first.
            if (costRemainder_ == null) {
              costRemainder_ = new GoodData();
            }
            input.ReadMessage(costRemainder_);
            break;
          }
          case 26: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 32: {
            LastRewardPos = input.ReadInt32();
            break;
          }
          case 42: {
            wishPoolRewardList_.AddEntriesFrom(input, _repeated_wishPoolRewardList_codec);
            break;
          }
          case 48: {
            PlateType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
