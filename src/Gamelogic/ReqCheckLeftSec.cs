/*
 * Encodes and decodes a protocol buffer message with one integer at field number 2; field 1 never
 * appears on the wire. CalculateSize mirrors WriteTo, and MergeFrom reads tag 16 back through the
 * setter.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqCheckLeftSec : pb::IMessage {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqCheckLeftSec> Parser { get { return _parser; } }

  public const int ModelTypeFieldNumber = 2;
  private int modelType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ModelType {
    get { return modelType_; }
    set {
      modelType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 16 is field 2 with varint wire type, and a zero value writes nothing. A value of 300
    // takes 1 tag byte plus 2 varint bytes, so CalculateSize gives 3.
    if (ModelType != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ModelType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ModelType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelType);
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
        case 16: {
          // If tag 16 appears more than once, the last value read replaces the earlier ones.
          ModelType = input.ReadInt32();
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ReqCheckLeftSec> _parser = new pb::MessageParser<ReqCheckLeftSec>(() => new ReqCheckLeftSec());
}
#endregion
}
#endregion Designer generated code
