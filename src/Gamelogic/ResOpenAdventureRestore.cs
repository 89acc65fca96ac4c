/*
 * Carries a reply with a status message and three integers (slot, stamina and result), and
 * converts it to and from protobuf wire format. All three integers share one rule: zero is not
 * written and reads back as zero, so zero and absence look identical to the receiver. MergeFrom
 * dispatches on tags 10, 16, 24 and 32 and skips anything else.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  ///挖矿回去
  /// </summary>
  public sealed class ResOpenAdventureRestore : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenAdventureRestore> _parser = new pb::MessageParser<ResOpenAdventureRestore>(() => new ResOpenAdventureRestore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureRestore> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 指令状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 回归的格子位
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int StaminaFieldNumber = 3;
    private int stamina_;
    /// <summary>
    /// 体力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stamina {
      get { return stamina_; }
      set {
        stamina_ = value;
      }
    }

    public const int ResultIdFieldNumber = 4;
    private int resultId_;
    /// <summary>
    /// 0断线 1一次成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResultId {
      get { return resultId_; }
      set {
        resultId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status message is optional, and a null status leaves field 1 out of both WriteTo and
      // CalculateSize.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // A Stamina of 0 is omitted. A stamina of 200 is written as tag 24, then the two varint
      // bytes 0xC8 0x01.
      if (Stamina != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Stamina);
      }
      // Tag 32 is field 4 as a varint, so a result of 1 costs two bytes in total.
      if (ResultId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ResultId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (Stamina != 0) {
        // Values 0 to 127 take one varint byte and 128 to 16383 take two, so a Stamina of 200 adds
        // 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
      }
      if (ResultId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResultId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop, and fields may arrive in any
      // order.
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
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          case 24: {
            // Parsing assigns through the property setter, the same path as manual assignment, and
            // the last occurrence wins.
            Stamina = input.ReadInt32();
            break;
          }
          case 32: {
            ResultId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
