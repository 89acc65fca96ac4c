/*
 * Encodes and decodes a protocol buffer message with a ReqStatus sub-message at field 1, a string
 * at field 2 and an integer at field 3. The ReqStatus property sits above its backing field but
 * behaves like the other properties, with null meaning absent. WriteTo and CalculateSize skip the
 * same defaults in the same order. MergeFrom merges into an existing ReqStatus and overwrites the
 * string and the integer.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResSetUserName : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResSetUserName> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Accepts null, which drops field 1 from the output.
      reqStatus_ = value;
    }
  }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;

  public const int UserNameFieldNumber = 2;
  private string userName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserName {
    get { return userName_; }
    set {
      // Throws ArgumentNullException on null, which keeps UserName.Length valid in the methods
      // below.
      userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DiamondFieldNumber = 3;
  private int diamond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Diamond {
    get { return diamond_; }
    set {
      diamond_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (UserName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(UserName);
    }
    // Tag 24 is field 3 as a varint. A Diamond of 0 is not written and reads back as 0.
    if (Diamond != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Diamond);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (UserName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
    }
    if (Diamond != 0) {
      // A Diamond of 100 costs 1 + 1 = 2 bytes. A value of 200 needs two varint bytes, so 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
          // Lazy creation lets repeated tag 10 records merge into one ReqStatus.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          UserName = input.ReadString();
          break;
        }
        case 24: {
          Diamond = input.ReadInt32();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResSetUserName> _parser = new pb::MessageParser<ResSetUserName>(() => new ResSetUserName());
}
#endregion
}
#endregion Designer generated code
