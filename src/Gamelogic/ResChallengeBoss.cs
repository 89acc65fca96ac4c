/*
 * Represents the reply to a boss challenge as protobuf fields: a nested status message, a success
 * flag, a 64-bit server time and a stage time value. WriteTo and CalculateSize apply the same
 * default-skipping tests field by field, so a false flag or zero numbers cost no bytes. MergeFrom
 * fills the fields from a stream and creates the status message only when its tag appears.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///挑战boss响应
  /// </summary>
  public sealed class ResChallengeBoss : pb::IMessage {
    /// <summary>
    /// Stays null until it is set or read. Code that reads a parsed reply must allow for a null
    /// ReqStatus when the sender left it out.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    /// ReqStatusFieldNumber 1
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    [DebuggerNonUserCode]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    private bool isSuccess_;
    /// <summary>
    /// IsSuccessFieldNumber 2
    /// </summary>
    public const int IsSuccessFieldNumber = 2;
    [DebuggerNonUserCode]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    private long serverTime_;
    /// <summary>
    /// ServerTimeFieldNumber 3
    /// </summary>
    public const int ServerTimeFieldNumber = 3;
    [DebuggerNonUserCode]
    public long ServerTime {
      get { return serverTime_; }
      set {
        serverTime_ = value;
      }
    }

    private int stageNeedTime_;
    /// <summary>
    /// StageNeedTimeFieldNumber 4
    /// </summary>
    public const int StageNeedTimeFieldNumber = 4;
    [DebuggerNonUserCode]
    public int StageNeedTime {
      get { return stageNeedTime_; }
      set {
        stageNeedTime_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ResChallengeBoss> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A false flag is omitted, so after parsing, false and absent look the same.
      if (IsSuccess) {
        output.WriteRawTag(16);
        output.WriteBool(IsSuccess);
      }
      if (ServerTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(ServerTime);
      }
      if (StageNeedTime != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(StageNeedTime);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IsSuccess) {
        // One tag byte plus one varint byte, since a bool is written as 0 or 1.
        size += 1 + 1;
      }
      if (ServerTime != 0L) {
        // ComputeInt64Size gives the varint length. A value of 1,000,000 needs 3 bytes, so 4 with
        // the tag; negative values need 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ServerTime);
      }
      if (StageNeedTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StageNeedTime);
      }
      return size;
    }

    [DebuggerNonUserCode]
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
            // ReadMessage reads the length prefix and merges that many bytes into reqStatus_. A
            // second tag 10 adds to the same instance.
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IsSuccess = input.ReadBool();
            break;
          }
          case 24: {
            ServerTime = input.ReadInt64();
            break;
          }
          case 32: {
            StageNeedTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ResChallengeBoss> _parser = new pb::MessageParser<ResChallengeBoss>(() => new ResChallengeBoss());
  }

}
