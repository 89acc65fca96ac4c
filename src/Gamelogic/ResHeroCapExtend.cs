/*
 * Carries a nested ReqStatus message plus four integers (CurHeroCap, NextHeroCap, NextCostDiamond,
 * Diamond) and moves them through the protobuf wire format. The nested message is optional: a null
 * reference is not written, and on read it is created only when tag 10 appears. WriteTo and
 * CalculateSize must stay in step, because the length prefix of any nested message, including this
 * one when embedded elsewhere, is taken from CalculateSize. MergeFrom loops until ReadTag returns
 * 0 and skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResHeroCapExtend : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroCapExtend> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// The setter has no CheckNotNull, so assigning null is allowed and simply drops field 1 from
    /// the output.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int CurHeroCapFieldNumber = 2;
    private int curHeroCap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurHeroCap {
      get { return curHeroCap_; }
      set {
        curHeroCap_ = value;
      }
    }

    public const int NextHeroCapFieldNumber = 3;
    private int nextHeroCap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NextHeroCap {
      get { return nextHeroCap_; }
      set {
        nextHeroCap_ = value;
      }
    }

    public const int NextCostDiamondFieldNumber = 4;
    private int nextCostDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NextCostDiamond {
      get { return nextCostDiamond_; }
      set {
        nextCostDiamond_ = value;
      }
    }

    public const int DiamondFieldNumber = 5;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // Tag 10 marks field 1 as length-delimited; WriteMessage writes the nested size before the
        // nested bytes.
        output.WriteMessage(ReqStatus);
      }
      if (CurHeroCap != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurHeroCap);
      }
      if (NextHeroCap != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(NextHeroCap);
      }
      if (NextCostDiamond != 0) {
        // Field numbers 2 to 5 all use the varint wire type, giving tags 16, 24, 32 and 40.
        output.WriteRawTag(32);
        output.WriteInt32(NextCostDiamond);
      }
      if (Diamond != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the length prefix and the nested body; a 4-byte body adds 1 +
        // 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurHeroCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurHeroCap);
      }
      if (NextHeroCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextHeroCap);
      }
      if (NextCostDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextCostDiamond);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            // Reads merge into an existing instance instead of replacing it. A second occurrence
            // of field 1 therefore merges into the first field by field, and an instance assigned
            // before parsing is updated in place.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurHeroCap = input.ReadInt32();
            break;
          }
          case 24: {
            NextHeroCap = input.ReadInt32();
            break;
          }
          case 32: {
            NextCostDiamond = input.ReadInt32();
            break;
          }
          case 40: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

    public ResHeroCapExtend() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ResHeroCapExtend> _parser = new pb::MessageParser<ResHeroCapExtend>(() => new ResHeroCapExtend());
    #endregion

  }

  #endregion

}
