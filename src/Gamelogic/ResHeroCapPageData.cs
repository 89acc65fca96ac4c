/*
 * Serialises a nested ReqStatus and four integers (CurHeroCap, NextHeroCap, CostDiamond, CapMax)
 * as protobuf fields 1 to 5. The static Parser makes a new instance and feeds input through
 * MergeFrom. WriteTo and CalculateSize run the same default checks in the same order, so the
 * computed size matches the bytes written. Integers at 0 and a null ReqStatus are omitted, so an
 * all-default instance encodes to zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResHeroCapPageData : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroCapPageData> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// May be null; null means field 1 is absent, both when writing and after a parse that never
    /// saw tag 10.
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

    public const int CostDiamondFieldNumber = 4;
    private int costDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CostDiamond {
      get { return costDiamond_; }
      set {
        costDiamond_ = value;
      }
    }

    public const int CapMaxFieldNumber = 5;
    private int capMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CapMax {
      get { return capMax_; }
      set {
        capMax_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // Fields are emitted in field-number order, while the switch in MergeFrom accepts them in
        // any order.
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
      if (CostDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CostDiamond);
      }
      if (CapMax != 0) {
        output.WriteRawTag(40);
        // Tag 40 is field 5 with the varint wire type, and a value of 0 is skipped.
        output.WriteInt32(CapMax);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurHeroCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurHeroCap);
      }
      if (NextHeroCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextHeroCap);
      }
      if (CostDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CostDiamond);
      }
      if (CapMax != 0) {
        // A CapMax of 100 fits in one varint byte and adds 1 + 1 = 2; any negative int adds 1 + 10
        // = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CapMax);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags fall through to here and are skipped, including a known field
            // number sent with a different wire type.
            input.SkipLastField();
            break;
          case 10: {
            // Created lazily on the first tag 10; a repeated occurrence merges into the same
            // object rather than replacing it.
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
            CostDiamond = input.ReadInt32();
            break;
          }
          case 40: {
            CapMax = input.ReadInt32();
            break;
          }
        }
      }
    }

    public ResHeroCapPageData() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ResHeroCapPageData> _parser = new pb::MessageParser<ResHeroCapPageData>(() => new ResHeroCapPageData());
    #endregion

  }

  #endregion

}
