using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

public sealed class ResGetMineLogData : pb::IMessage {
  private static readonly pb::MessageParser<ResGetMineLogData> _parser = new pb::MessageParser<ResGetMineLogData>(() => new ResGetMineLogData());
  public ResGetMineLogData() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetMineLogData> Parser { get { return _parser; } }
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null means absent: the status is neither written nor counted, and MergeFrom creates it only
  /// when tag 10 arrives.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }
  public const int LogListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2, so the codec writes each record as this tag, then a
  /// length, then the record's bytes.
  /// </summary>
  private static readonly pb::FieldCodec<Types.LogRecord> _repeated_logList_codec
      = pb::FieldCodec.ForMessage(18, Types.LogRecord.Parser);
  /// <summary>
  /// This field is readonly with only a getter, so callers fill or clear the list in place and it
  /// is never null.
  /// </summary>
  private readonly pbc::RepeatedField<Types.LogRecord> logList_ = new pbc::RepeatedField<Types.LogRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<Types.LogRecord> LogList {
    get { return logList_; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // An empty list writes nothing, so with no status as well the whole message is zero bytes.
    logList_.WriteTo(output, _repeated_logList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      // ComputeMessageSize already includes the submessage's length prefix, so only the one tag
      // byte is added here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    size += logList_.CalculateSize(_repeated_logList_codec);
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
          // If the status field appears more than once, later occurrences merge into the same
          // instance instead of replacing it.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // This call appends, so records already in the list are kept and each tag 18 adds one
          // more.
          logList_.AddEntriesFrom(input, _repeated_logList_codec);
          break;
        }
      }
    }
  }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class Types {
  public sealed class LogRecord : pb::IMessage {
    private static readonly pb::MessageParser<LogRecord> _parser = new pb::MessageParser<LogRecord>(() => new LogRecord());
    public LogRecord() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LogRecord> Parser { get { return _parser; } }
    public const int OperateTypeFieldNumber = 1;
    private int operateType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OperateType {
      get { return operateType_; }
      set {
        operateType_ = value;
      }
    }
    public const int OperateNameFieldNumber = 2;
    private string operateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperateName {
      get { return operateName_; }
      set {
        operateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int Param1FieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Param1 {
      get { return param1_; }
      set {
        param1_ = value;
      }
    }
    private int param1_;
    public const int Param2FieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Param2 {
      get { return param2_; }
      set {
        param2_ = value;
      }
    }
    private int param2_;
    public const int RewardListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited, and each reward is written under its own copy of that
    /// tag.
    /// </summary>
    private static readonly pb::FieldCodec<GoodData> _repeated_rewardList_codec
        = pb::FieldCodec.ForMessage(42, GoodData.Parser);
    private readonly pbc::RepeatedField<GoodData> rewardList_ = new pbc::RepeatedField<GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<GoodData> RewardList {
      get { return rewardList_; }
    }
    public const int TimeFieldNumber = 6;
    /// <summary>
    /// The null-checking setter means the Length tests in WriteTo and CalculateSize never meet a
    /// null Time.
    /// </summary>
    private string time_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Time {
      get { return time_; }
      set {
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OperateType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(OperateType);
      }
      if (OperateName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(OperateName);
      }
      if (Param1 != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Param1);
      }
      if (Param2 != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Param2);
      }
      // The reward list is written between Param2 (field 4) and Time (field 6), which keeps the
      // output in field-number order.
      rewardList_.WriteTo(output, _repeated_rewardList_codec);
      if (Time.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OperateType != 0) {
        // For example, OperateType 5 costs 1 tag byte plus 1 value byte, which is 2; a value of
        // 128 needs a two-byte varint, which makes 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OperateType);
      }
      if (OperateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OperateName);
      }
      if (Param1 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param1);
      }
      if (Param2 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param2);
      }
      size += rewardList_.CalculateSize(_repeated_rewardList_codec);
      if (Time.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // This is the same loop as the outer message. Tags 8, 24 and 32 are varint fields 1, 3 and
      // 4, and tags 18, 42 and 50 are length-delimited fields 2, 5 and 6. Anything else is
      // skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OperateType = input.ReadInt32();
            break;
          }
          case 18: {
            OperateName = input.ReadString();
            break;
          }
          case 24: {
            Param1 = input.ReadInt32();
            break;
          }
          case 32: {
            Param2 = input.ReadInt32();
            break;
          }
          case 42: {
            rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
            break;
          }
          case 50: {
            Time = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

}

}
