/*
 * Returns a status, a diamond count and a task data object as a protobuf message. Two fields are
 * nested messages that WriteTo and CalculateSize include only when non-null. MergeFrom creates
 * each nested object the first time its tag appears and merges later occurrences into it. Diamond
 * is omitted when it is 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  /// 用户接任务返回
  /// </summary>
  public sealed class ResKingTaskAcceTask : pb::IMessage {
    private static readonly pb::MessageParser<ResKingTaskAcceTask> _parser = new pb::MessageParser<ResKingTaskAcceTask>(() => new ResKingTaskAcceTask());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResKingTaskAcceTask> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent. The setter accepts null, which drops field 1 from the next WriteTo.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int DiamondFieldNumber = 2;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int KingTaskDataFieldNumber = 3;
    private KingTaskData kingTaskData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public KingTaskData KingTaskData {
      get { return kingTaskData_; }
      set {
        kingTaskData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage prefixes the nested bytes with their length, taken from the nested size
        // calculation, so that calculation must agree with what the nested WriteTo produces.
        output.WriteMessage(ReqStatus);
      }
      if (Diamond != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Diamond);
      }
      if (kingTaskData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(KingTaskData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // This adds the tag byte plus ComputeMessageSize, which is the length varint plus the
        // nested size. A nested message of 5 bytes adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (kingTaskData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KingTaskData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reusing an existing instance makes ReadMessage merge into it, so a repeated field 1
            // combines its contents instead of replacing the earlier status. A new object is made
            // only the first time.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Diamond = input.ReadInt32();
            break;
          }
          case 26: {
            if (kingTaskData_ == null) {
              kingTaskData_ = new KingTaskData();
            }
            input.ReadMessage(kingTaskData_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
