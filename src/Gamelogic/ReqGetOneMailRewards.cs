/*
 * Carries a string user id and an int mail id as a two-field protobuf message, encoding and
 * decoding them through the Google.Protobuf stream API. WriteTo and CalculateSize skip the same
 * defaults, an empty string and zero, so the reported size matches the bytes written. MergeFrom
 * reads tags until the input ends and assigns each known field, with the last occurrence winning.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///获取单封邮件奖励
/// </summary>
public sealed class ReqGetOneMailRewards : pb::IMessage {
  /// <summary>
  /// One shared parser; its factory lambda gives each parse a fresh instance to fill.
  /// </summary>
  private static readonly pb::MessageParser<ReqGetOneMailRewards> _parser = new pb::MessageParser<ReqGetOneMailRewards>(() => new ReqGetOneMailRewards());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGetOneMailRewards> Parser { get { return _parser; } }

  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // CheckNotNull throws on null, so userId_ is never null and the Length checks below never
      // dereference null.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int MailIdFieldNumber = 2;
  private int mailId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MailId {
    get { return mailId_; }
    set {
      mailId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserId.Length != 0) {
      // Tag 10 is field 1 × 8 + wire type 2, a length-prefixed string.
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (MailId != 0) {
      // Tag 16 is field 2 × 8 + wire type 0, a varint; a negative MailId takes ten bytes.
      output.WriteRawTag(16);
      output.WriteInt32(MailId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      // One tag byte plus a length prefix plus the UTF-8 bytes: "abc" adds 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (MailId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MailId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are consumed and dropped rather than rejected.
          input.SkipLastField();
          break;
        case 10: {
          UserId = input.ReadString();
          break;
        }
        case 16: {
          MailId = input.ReadInt32();
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
