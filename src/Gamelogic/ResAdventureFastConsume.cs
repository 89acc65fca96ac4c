/*
 * Response message holding a ReqStatus submessage, an int32 stamina count and a GetRewardList
 * submessage. Submessages are written only when non-null, as a tag, a varint length and the nested
 * bytes. CalculateSize mirrors this with ComputeMessageSize, which includes the length prefix.
 * MergeFrom creates each submessage the first time its tag appears and merges later occurrences
 * into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 一键扫荡体力消耗
  /// </summary>
  public sealed class ResAdventureFastConsume : pb::IMessage {
    private static readonly pb::MessageParser<ResAdventureFastConsume> _parser = new pb::MessageParser<ResAdventureFastConsume>(() => new ResAdventureFastConsume());

    /// <summary>
    /// 请求状态
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent: it is neither written nor counted, and parsing leaves it null if field 1
    /// never appears.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    /// 剩余体力
    /// </summary>
    public const int StaminaFieldNumber = 2;
    private int stamina_;
    /// <summary>
    /// 获得奖励
    /// </summary>
    public const int GetRewardsFieldNumber = 3;
    private global::Gamelogic.GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResAdventureFastConsume> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stamina {
      get { return stamina_; }
      set {
        stamina_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        // Unlike the string setters elsewhere, this has no null check. Assigning null drops field
        // 3 from the output, and assigning an instance stores that same reference.
        getRewards_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage writes the nested size as a varint
        // before the nested fields.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Stamina != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Stamina);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // A nested message of 3 bytes adds 1 tag byte, 1 length byte and 3, for 5 in total.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Stamina != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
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
            // An existing instance is reused, so a second field 1 in the input merges into the
            // first instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Stamina = input.ReadInt32();
            break;
          }
          case 26: {
            // The same lazy creation applies to field 3 (tag 26); parsing into a pre-filled object
            // keeps nested values that the input does not overwrite.
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
