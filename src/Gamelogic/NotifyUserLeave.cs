/*
 * Encodes and decodes a two-field protocol buffer message, a flag at field 1 and a text reason at
 * field 2, through Google.Protobuf coded streams. WriteTo and CalculateSize apply the same
 * skip-if-default tests in the same order, so the reported size matches the bytes written.
 * MergeFrom reads the same tags back in through the property setters.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class NotifyUserLeave : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NotifyUserLeave> Parser { get { return _parser; } }

  public const int IsStringKeyFieldNumber = 1;
  private bool isStringKey_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsStringKey {
    get { return isStringKey_; }
    set {
      isStringKey_ = value;
    }
  }

  public const int ReasonFieldNumber = 2;
  private string reason_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Reason {
    get { return reason_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so Reason is never null and the Length
      // checks below need no null test.
      reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // False is the default and is not written. Tag 8 is field 1 with varint wire type, (1 << 3) |
    // 0, and a true flag costs that tag byte plus one byte.
    if (IsStringKey != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsStringKey);
    }
    if (Reason.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Reason);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (IsStringKey != false) {
      size += 1 + 1;
    }
    if (Reason.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop. Any unknown tag is skipped and its
    // data dropped, so WriteTo does not write it back.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          IsStringKey = input.ReadBool();
          break;
        }
        case 18: {
          Reason = input.ReadString();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<NotifyUserLeave> _parser = new pb::MessageParser<NotifyUserLeave>(() => new NotifyUserLeave());
}
#endregion
}
#endregion Designer generated code
