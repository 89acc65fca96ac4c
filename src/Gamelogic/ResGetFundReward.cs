/*
 * Encodes and decodes one response message holding a status submessage and three int32 values.
 * Each int is written only when non-zero, CalculateSize predicts those bytes, and MergeFrom
 * restores them while skipping unrecognised tags. Because defaults are omitted, a message with
 * every field unset serializes to zero bytes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region message ResGetFundReward
  /// <summary>
  /// Type, RewardDiamond and Diamond are fields 2, 3 and 4, all varint-encoded int32 values after
  /// the status submessage in field 1.
  /// </summary>
  public sealed class ResGetFundReward : pb::IMessage {
    private static readonly pb::MessageParser<ResGetFundReward> _parser = new pb::MessageParser<ResGetFundReward>(() => new ResGetFundReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFundReward> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }
    public const int RewardDiamondFieldNumber = 3;
    private int rewardDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardDiamond {
      get { return rewardDiamond_; }
      set {
        rewardDiamond_ = value;
      }
    }
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }
    /// <summary>
    /// Tags 16, 24 and 32 are fields 2, 3 and 4 with wire type 0. A field left at 0 is not written,
    /// so a reader sees 0 either way.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (RewardDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RewardDiamond);
      }
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    /// <summary>
    /// Example: Type 1 and Diamond 150, with the rest unset, give (1 + 1) + (1 + 2) = 5 bytes,
    /// because 150 needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (RewardDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardDiamond);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      return size;
    }

    /// <summary>
    /// A later occurrence of an int tag overwrites the earlier value, while the status submessage
    /// is merged into the existing instance.
    /// </summary>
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
          case 16: {
            Type = input.ReadInt32();
            break;
          }
          case 24: {
            RewardDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
