/*
 * Encodes and decodes a protocol buffer message whose only field is a ReqStatus sub-message at
 * field 1. When that reference is null, WriteTo writes nothing and CalculateSize returns 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResUserDataCheck : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResUserDataCheck> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Null is accepted and leaves the message empty on the wire.
      reqStatus_ = value;
    }
  }

  public const int ReqStatusFieldNumber = 1;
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
      // Adds one byte for tag 10 to the sub-message size, which ComputeMessageSize already counts
      // with its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Only tag 10 is recognised. Every other tag is skipped and its data dropped.
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A ReqStatus assigned before MergeFrom is merged into in place, not replaced.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResUserDataCheck> _parser = new pb::MessageParser<ResUserDataCheck>(() => new ResUserDataCheck());
}
#endregion
}
#endregion Designer generated code
