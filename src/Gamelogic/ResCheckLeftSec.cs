/*
 * Encodes and decodes a protocol buffer message that nests two sub-messages, a ReqStatus at field
 * 1 and a RedDot at field 2. A null reference means the field is absent, and WriteTo and
 * CalculateSize skip it. MergeFrom creates a sub-message only when its tag first appears and
 * merges into that instance afterwards, so an object already assigned through a property is filled
 * in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResCheckLeftSec : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResCheckLeftSec> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Null is accepted here and means the field is not sent.
      reqStatus_ = value;
    }
  }

  public const int RedDotFieldNumber = 2;
  private RedDot redDot_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RedDot RedDot {
    get { return redDot_; }
    set {
      redDot_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      // WriteMessage writes the nested message's byte length and then its bytes. CalculateSize
      // therefore uses ComputeMessageSize, which counts that length prefix too.
      output.WriteMessage(ReqStatus);
    }
    if (redDot_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(RedDot);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (redDot_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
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
          // Reusing the existing instance makes a repeated tag 10 merge with the earlier data
          // instead of replacing it, following protobuf merge rules.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // The same lazy creation applies to RedDot under tag 18, field 2 length-delimited.
          if (redDot_ == null) {
            redDot_ = new RedDot();
          }
          input.ReadMessage(redDot_);
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResCheckLeftSec> _parser = new pb::MessageParser<ResCheckLeftSec>(() => new ResCheckLeftSec());
}
#endregion
}
#endregion Designer generated code
