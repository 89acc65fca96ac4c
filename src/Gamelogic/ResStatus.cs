/*
 * Wraps a single nested ReqStatus message under field 1. WriteTo and CalculateSize include it only
 * when it is not null. MergeFrom creates it on the first tag-10 record and merges any later
 * records into that same instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResStatus : pb::IMessage {
    private static readonly pb::MessageParser<ResStatus> _parser = new pb::MessageParser<ResStatus>(() => { return new ResStatus(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// This stays null until it is set or read from input, and a null value is simply left out of
    /// the output.
    /// </summary>
    private ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // This is one tag byte plus ComputeMessageSize, which adds the nested length prefix to the
        // nested size; a nested message of size 0 therefore costs 2 bytes.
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
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes.
            input.ReadMessage(reqStatus_);
            break;
          }
        }
      }
    }
  }
}
#endregion
