/*
 * Response message with a ReqStatus, an int32 cost, an int64 seconds count, an int32 amount, a
 * list of WishPoolReward entries and an int32 plate type, encoded in protobuf wire format. Its
 * list field uses the same tag and codec as ResWishPoolCall's, so both write reward entries the
 * same way. WriteTo and CalculateSize skip default values under the same tests and order.
 * MergeFrom reads tags until the input ends, merging the status message and appending rewards.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResWishPoolRefresh : pb::IMessage {
    private static readonly pb::MessageParser<ResWishPoolRefresh> _parser = new pb::MessageParser<ResWishPoolRefresh>(() => new ResWishPoolRefresh());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResWishPoolRefresh> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "RefreshCost" field.</summary>
    public const int RefreshCostFieldNumber = 2;
    private int refreshCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RefreshCost {
      get { return refreshCost_; }
      set {
        refreshCost_ = value;
      }
    }

    /// <summary>Field number for the "NextFreeRefreshLeftSec" field.</summary>
    public const int NextFreeRefreshLeftSecFieldNumber = 3;
    /// <summary>
    /// Stored as a 64-bit value and written as an int64 varint, so it takes up to ten bytes on the
    /// wire; zero (0L) is the unset value.
    /// </summary>
    private long nextFreeRefreshLeftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextFreeRefreshLeftSec {
      get { return nextFreeRefreshLeftSec_; }
      set {
        nextFreeRefreshLeftSec_ = value;
      }
    }

    /// <summary>Field number for the "Diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "WishPoolRewardList" field.</summary>
    public const int WishPoolRewardListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 length-delimited. An empty list writes nothing, and each entry is a
    /// separate tag plus a length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.WishPoolReward> _repeated_wishPoolRewardList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.WishPoolReward.Parser);
    /// <summary>
    /// Never null and exposed only by a getter; MergeFrom appends to it.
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
    /// Each tag is the field number shifted left 3 plus the wire type: 10 for the status message,
    /// 16, 24 and 32 for the varint fields 2 to 4, and 48 for field 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (RefreshCost != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RefreshCost);
      }
      // Compared with 0L because the field is a long; a negative value still encodes as a ten-byte
      // varint.
      if (NextFreeRefreshLeftSec != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NextFreeRefreshLeftSec);
      }
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
      wishPoolRewardList_.WriteTo(output, _repeated_wishPoolRewardList_codec);
      if (PlateType != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(PlateType);
      }
    }

    /// <summary>
    /// Kept in step with WriteTo so the count matches the bytes written. Example: RefreshCost = 50
    /// and NextFreeRefreshLeftSec = 3600 add (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (RefreshCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
      }
      if (NextFreeRefreshLeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextFreeRefreshLeftSec);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Creates the status object only the first time field 1 is read; later occurrences
            // merge into it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            RefreshCost = input.ReadInt32();
            break;
          }
          // Read as int64 to match how WriteTo encodes field 3.
          case 24: {
            NextFreeRefreshLeftSec = input.ReadInt64();
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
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
