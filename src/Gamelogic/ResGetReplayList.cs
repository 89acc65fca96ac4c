/*
 * Response holding only the common request status, as embedded protobuf field 1. With no status
 * set, the message encodes to zero bytes. When decoding, the status object is created on first use
 * and then merged into, and any other tag is skipped.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResGetReplayList : pb::IMessage {
    private static readonly pb::MessageParser<ResGetReplayList> _parser = new pb::MessageParser<ResGetReplayList>(() => new ResGetReplayList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetReplayList> Parser { get { return _parser; } }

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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is field 1 with length-delimited wire type, which is how embedded messages are
        // sent.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags this message does not list are consumed and dropped, so their data is lost if
            // the object is written out again.
            input.SkipLastField();
            break;
          case 10: {
            // Because an existing instance is reused, a second field 1 on the wire merges into the
            // first instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
        }
      }
    }

  }

}

#endregion
