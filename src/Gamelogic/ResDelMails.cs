/*
 * Response that pairs an optional status submessage with a list of MailData entries and an
 * optional UnReceiveSign submessage. Absent submessages are null and are left off the wire, while
 * the list is written entry by entry under tag 18, with nothing emitted when it is empty.
 * MergeFrom accumulates: a submessage that arrives again is merged into the existing instance and
 * list entries are appended, so parsing into a non-empty object adds to what it holds.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///删除邮件返回（删除后推送该函数）
/// </summary>
public sealed class ResDelMails : pb::IMessage {
  private static readonly pb::MessageParser<ResDelMails> _parser = new pb::MessageParser<ResDelMails>(() => new ResDelMails());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResDelMails> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int MailListFieldNumber = 2;
  /// <summary>
  /// Codec bound to tag 18, field 2 length-delimited, reading each entry with MailData's parser;
  /// WriteTo, CalculateSize and MergeFrom all use it, which keeps them in agreement.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.MailData> _repeated_mailList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.MailData.Parser);
  /// <summary>
  /// Readonly and getter-only: callers edit the list in place but cannot replace it or set it to
  /// null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.MailData> mailList_ = new pbc::RepeatedField<global::Gamelogic.MailData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.MailData> MailList {
    get { return mailList_; }
  }

  public const int MailunReceiveSignFieldNumber = 3;
  private global::Gamelogic.UnReceiveSign mailunReceiveSign_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.UnReceiveSign MailunReceiveSign {
    get { return mailunReceiveSign_; }
    set {
      mailunReceiveSign_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Emits one tag-length-body record per entry, between fields 1 and 3 so output stays in
    // field-number order.
    mailList_.WriteTo(output, _repeated_mailList_codec);
    if (mailunReceiveSign_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(MailunReceiveSign);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    // Per entry this counts a tag byte, a length varint and the body, so two 5-byte entries add 2
    // × (1 + 1 + 5) = 14.
    size += mailList_.CalculateSize(_repeated_mailList_codec);
    if (mailunReceiveSign_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MailunReceiveSign);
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
          // Created on first sight so a repeated field 1 merges into the same object instead of
          // replacing it.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // Appends, so entries already in the list are kept.
          mailList_.AddEntriesFrom(input, _repeated_mailList_codec);
          break;
        }
        case 26: {
          if (mailunReceiveSign_ == null) {
            mailunReceiveSign_ = new global::Gamelogic.UnReceiveSign();
          }
          input.ReadMessage(mailunReceiveSign_);
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
