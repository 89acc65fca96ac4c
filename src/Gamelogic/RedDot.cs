/*
 * Holds three numeric values and converts them to and from the protocol buffer wire format.
 * WriteTo and CalculateSize walk the same fields in field-number order under the same non-zero
 * tests, so the size CalculateSize reports matches the bytes WriteTo emits, and MergeFrom reads
 * them back by tag. A field left at zero is never written. When reading, a field absent from the
 * input keeps whatever value the instance already had.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 红点信息
  /// </summary>
  public sealed class RedDot : pb::IMessage {
    /// <summary>
    /// Shared parser instance; its factory gives each parse a fresh RedDot whose fields all start
    /// at zero.
    /// </summary>
    private static readonly pb::MessageParser<RedDot> _parser = new pb::MessageParser<RedDot>(() => new RedDot());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RedDot> Parser { get { return _parser; } }

    public RedDot() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int StatusFieldNumber = 2;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    public const int LeftSecFieldNumber = 3;
    private long leftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left three bits plus wire type 0 for varints:
      // field 1 gives 8, field 2 gives 16, field 3 gives 24.
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (Status != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Status);
      }
      if (LeftSec != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // The 1 counts the single tag byte; a negative Type costs ten varint bytes, so Type = -1
        // adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (LeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their data is dropped, not kept on the message.
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            Status = input.ReadInt32();
            break;
          }
          case 24: {
            LeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
