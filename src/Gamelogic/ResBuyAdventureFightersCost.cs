/*
 * Response message with a ReqStatus submessage and an int32 cost. WriteTo writes field 1 as a
 * length-prefixed message when present and field 2 as a varint when non-zero. CalculateSize adds
 * up the same pieces, and MergeFrom reads them back, merging repeated field 1 occurrences into one
 * ReqStatus.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 改变冒险战士查询价格
  /// </summary>
  public sealed class ResBuyAdventureFightersCost : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyAdventureFightersCost> _parser = new pb::MessageParser<ResBuyAdventureFightersCost>(() => new ResBuyAdventureFightersCost());

    /// <summary>
    /// 请求状态
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent from the wire and adds nothing to the size.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    /// 当前价格
    /// </summary>
    public const int CostFieldNumber = 2;
    private int cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResBuyAdventureFightersCost> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A cost of 0 is not sent, so a reader cannot tell 0 from a missing field.
      if (Cost != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Cost);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Cost != 0) {
        // For example, a Cost of 200 needs two varint bytes (values of 128 and up do), so this
        // adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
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
            // Created on the first field 1; any later occurrence merges into the same instance.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // A later tag 16 overwrites an earlier cost.
            Cost = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
