/*
 * Encodes and decodes a three-field protocol buffer message: integers at fields 1 and 3 and a
 * string at field 2. WriteTo emits the fields in number order and leaves out any that hold 0 or an
 * empty string, and CalculateSize adds up the same pieces. MergeFrom maps tags 8, 18 and 24 back
 * to the properties, and a later occurrence of a tag overwrites the earlier value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqOtherGiftRedeem : pb::IMessage {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqOtherGiftRedeem> Parser { get { return _parser; } }

  public const int GiftTypeFieldNumber = 1;
  private int giftType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GiftType {
    get { return giftType_; }
    set {
      giftType_ = value;
    }
  }

  public const int SdkNameFieldNumber = 2;
  private string sdkName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SdkName {
    get { return sdkName_; }
    set {
      // Throws ArgumentNullException on null. Assign an empty string to clear the field.
      sdkName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ReqTypeFieldNumber = 3;
  private int reqType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReqType {
    get { return reqType_; }
    set {
      reqType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint. A negative int32 is sign-extended to 64 bits, so -1 costs 10
    // varint bytes plus the tag, 11 bytes in all.
    if (GiftType != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(GiftType);
    }
    if (SdkName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(SdkName);
    }
    if (ReqType != 0) {
      // Tag 24 is (3 << 3) | 0, field 3 with varint wire type.
      output.WriteRawTag(24);
      output.WriteInt32(ReqType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GiftType != 0) {
      // Each term is one tag byte plus the encoded value. A one-byte tag holds for field numbers
      // up to 15.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GiftType);
    }
    if (SdkName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SdkName);
    }
    if (ReqType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReqType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped and discarded, so they are lost if the message is
          // written out again.
          input.SkipLastField();
          break;
        case 8: {
          GiftType = input.ReadInt32();
          break;
        }
        case 18: {
          SdkName = input.ReadString();
          break;
        }
        case 24: {
          ReqType = input.ReadInt32();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ReqOtherGiftRedeem> _parser = new pb::MessageParser<ReqOtherGiftRedeem>(() => new ReqOtherGiftRedeem());
}
#endregion
}
#endregion Designer generated code
