/*
 * Response carrying a common request status and one replay's data as embedded messages in fields 1
 * and 2. Either may be null. WriteTo and CalculateSize test the backing fields and skip a null
 * one. MergeFrom creates an empty instance the first time it sees the matching tag and then merges
 * into it, so a field that appears twice on the wire is combined rather than replaced.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResGetOneReplayDetail : pb::IMessage {
    private static readonly pb::MessageParser<ResGetOneReplayDetail> _parser = new pb::MessageParser<ResGetOneReplayDetail>(() => new ResGetOneReplayDetail());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetOneReplayDetail> Parser { get { return _parser; } }

    /// <summary>
    /// 通用请求验证信息
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Field 2 has no null check on its setter, and setting it to null leaves it out of the encoded
    /// message.
    /// </summary>
    public const int ReplayDataFieldNumber = 2;
    private global::Gamelogic.ReplayData replayData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayData ReplayData {
      get { return replayData_; }
      set {
        replayData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage prefixes the nested message with its length, so the reader can tell where
        // it ends.
        output.WriteMessage(ReqStatus);
      }
      if (replayData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ReplayData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize adds the length prefix to the nested message's own size. A nested
        // message of 200 bytes needs a two-byte prefix, giving 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (replayData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReplayData);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (replayData_ == null) {
              replayData_ = new global::Gamelogic.ReplayData();
            }
            input.ReadMessage(replayData_);
            break;
          }
        }
      }
    }

  }

}

#endregion
