/*
 * Defines the response used to show the idle reward screen, encoding and decoding itself in the
 * protobuf binary format. It carries a status, an idle duration, an experience amount as a double,
 * and a list of common reward records. CalculateSize and WriteTo agree field by field, skipping
 * zero, null and empty values in the same way. MergeFrom reads tags until the input ends,
 * appending rewards and merging the status in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 显示挂机奖励界面
  /// </summary>
  public sealed class ResGetHangUpShow : pb::IMessage {
    private static readonly pb::MessageParser<ResGetHangUpShow> _parser = new pb::MessageParser<ResGetHangUpShow>(() => new ResGetHangUpShow());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetHangUpShow> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TimeIntervalFieldNumber = 2;
    private int timeInterval_;
    /// <summary>
    /// 挂机时长
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeInterval {
      get { return timeInterval_; }
      set {
        timeInterval_ = value;
      }
    }

    public const int ExpFieldNumber = 3;
    /// <summary>
    /// Exp is field 3 with the 64-bit fixed wire type, giving tag 25 (3 × 8 + 1), and it always
    /// costs nine bytes when present.
    /// </summary>
    private double exp_;
    /// <summary>
    /// 挂机获得经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    public const int RewardsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 length-delimited, and each reward is written as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.CommonRewardData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewards_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
    /// <summary>
    /// 挂机获得的奖励
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.CommonRewardData> Rewards {
      get { return rewards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (TimeInterval != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TimeInterval);
      }
      if (Exp != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(Exp);
      }
      // The list is written last to keep field-number order, and it adds nothing when empty.
      rewards_.WriteTo(output, _repeated_rewards_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TimeInterval != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeInterval);
      }
      if (Exp != 0D) {
        // The size is fixed at 1 tag byte plus 8 bytes of double, whatever the value.
        size += 1 + 8;
      }
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their data is not preserved.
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
            TimeInterval = input.ReadInt32();
            break;
          }
          case 25: {
            Exp = input.ReadDouble();
            break;
          }
          case 34: {
            // Decoded rewards are appended, so merging twice into one instance doubles the list.
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
