/*
 * Encodes and decodes a protocol buffer message holding one string at field 1 through
 * Google.Protobuf coded streams. CalculateSize and WriteTo both skip an empty string, so their
 * results agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqGiftCodeRedeem : pb::IMessage {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGiftCodeRedeem> Parser { get { return _parser; } }

  public const int GiftCodeFieldNumber = 1;
  private string giftCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GiftCode {
    get { return giftCode_; }
    set {
      // Assigning null throws ArgumentNullException, which keeps the field non-null for the Length
      // checks below.
      giftCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (GiftCode.Length != 0) {
      // Tag 10 is field 1 with length-delimited wire type. ComputeStringSize counts the length
      // prefix and the UTF-8 bytes, so a six-character ASCII code adds 1 + 1 + 6 = 8.
      output.WriteRawTag(10);
      output.WriteString(GiftCode);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GiftCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GiftCode);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0. Any other tag is skipped and not kept.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          GiftCode = input.ReadString();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ReqGiftCodeRedeem> _parser = new pb::MessageParser<ReqGiftCodeRedeem>(() => new ReqGiftCodeRedeem());
}
#endregion
}
#endregion Designer generated code
