/*
 * Defines a mail entry and a mail-list reply, both encoded in protobuf wire form. MailData holds
 * an id, four text fields, a repeated list of reward entries and a received flag. ResGetMailList
 * holds a status and a repeated list of MailData. Lists are written through static FieldCodec
 * instances, so each element gets its own tag and length, and MergeFrom appends parsed entries. A
 * reply therefore nests three levels: ResGetMailList, MailData and CommonRewardData.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///邮件
  /// </summary>
  public sealed class MailData : pb::IMessage {
    private int mailId_;
    /// <summary>
    /// MailIdFieldNumber 1
    /// </summary>
    public const int MailIdFieldNumber = 1;
    [DebuggerNonUserCode]
    public int MailId {
      get { return mailId_; }
      set {
        mailId_ = value;
      }
    }

    /// <summary>
    /// Its number is 3, so its tag is (3 &lt;&lt; 3) | 2 = 26. Tags in WriteTo and MergeFrom follow
    /// the field numbers, not the declaration order.
    /// </summary>
    private string mailTitle_ = "";
    /// <summary>
    /// MailTitleFieldNumber 3
    /// </summary>
    public const int MailTitleFieldNumber = 3;
    [DebuggerNonUserCode]
    public string MailTitle {
      get { return mailTitle_; }
      set {
        mailTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string mailText_ = "";
    /// <summary>
    /// MailTextFieldNumber 4
    /// </summary>
    public const int MailTextFieldNumber = 4;
    [DebuggerNonUserCode]
    public string MailText {
      get { return mailText_; }
      set {
        mailText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string senderName_ = "";
    /// <summary>
    /// SenderNameFieldNumber 5
    /// </summary>
    public const int SenderNameFieldNumber = 5;
    [DebuggerNonUserCode]
    public string SenderName {
      get { return senderName_; }
      set {
        senderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string sendTime_ = "";
    /// <summary>
    /// SendTimeFieldNumber 6
    /// </summary>
    public const int SendTimeFieldNumber = 6;
    [DebuggerNonUserCode]
    public string SendTime {
      get { return sendTime_; }
      set {
        // Every string setter here rejects null with an exception. To clear a field, assign an
        // empty string, which WriteTo then omits.
        sendTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Read-only and created up front, so the property never returns null. Callers change its
    /// contents with Add or Clear, not by assignment.
    /// </summary>
    private readonly pbc::RepeatedField<CommonRewardData> rewardInMailList_ = new pbc::RepeatedField<CommonRewardData>();
    /// <summary>
    /// RewardInMailListFieldNumber 7
    /// </summary>
    public const int RewardInMailListFieldNumber = 7;
    [DebuggerNonUserCode]
    public pbc::RepeatedField<CommonRewardData> RewardInMailList {
      get { return rewardInMailList_; }
    }

    private bool isReceived_;
    /// <summary>
    /// IsReceivedFieldNumber 8
    /// </summary>
    public const int IsReceivedFieldNumber = 8;
    [DebuggerNonUserCode]
    public bool IsReceived {
      get { return isReceived_; }
      set {
        isReceived_ = value;
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<MailData> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MailId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MailId);
      }
      if (MailTitle.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(MailTitle);
      }
      if (MailText.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(MailText);
      }
      if (SenderName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(SenderName);
      }
      if (SendTime.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(SendTime);
      }
      // Writes tag 58 and a length-prefixed CommonRewardData for each entry; an empty list adds
      // nothing.
      rewardInMailList_.WriteTo(output, _repeated_rewardInMailList_codec);
      // A true flag costs two bytes, tag 64 and a 1; false is left out.
      if (IsReceived) {
        output.WriteRawTag(64);
        output.WriteBool(IsReceived);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (MailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MailId);
      }
      if (MailTitle.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MailTitle);
      }
      if (MailText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MailText);
      }
      if (SenderName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderName);
      }
      if (SendTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SendTime);
      }
      // The codec sums tag, length prefix and body for each entry. Two rewards of 5 bytes each add
      // 2 × (1 + 1 + 5) = 14.
      size += rewardInMailList_.CalculateSize(_repeated_rewardInMailList_codec);
      if (IsReceived) {
        size += 1 + 1;
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MailId = input.ReadInt32();
            break;
          }
          case 26: {
            MailTitle = input.ReadString();
            break;
          }
          case 34: {
            MailText = input.ReadString();
            break;
          }
          case 42: {
            SenderName = input.ReadString();
            break;
          }
          case 50: {
            SendTime = input.ReadString();
            break;
          }
          case 58: {
            // Appends rather than replaces. Merging two streams that both carry rewards leaves the
            // entries of both in the list.
            rewardInMailList_.AddEntriesFrom(input, _repeated_rewardInMailList_codec);
            break;
          }
          case 64: {
            IsReceived = input.ReadBool();
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<MailData> _parser = new pb::MessageParser<MailData>(() => new MailData());
    /// <summary>
    /// Tag 58 is field 7 length-delimited, matching the case in MergeFrom. RepeatedField writes the
    /// codec's tag before each element.
    /// </summary>
    private static readonly pb::FieldCodec<CommonRewardData> _repeated_rewardInMailList_codec
        = pb::FieldCodec.ForMessage(58, CommonRewardData.Parser);
  }

  /// <summary>
  ///获取邮件返回
  /// </summary>
  public sealed class ResGetMailList : pb::IMessage {
    private ReqStatus reqStatus_;
    /// <summary>
    /// ReqStatusFieldNumber 1
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    [DebuggerNonUserCode]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Like the reward list, this is read-only and never null; an empty list sends no field 2 bytes
    /// at all.
    /// </summary>
    private readonly pbc::RepeatedField<MailData> mailList_ = new pbc::RepeatedField<MailData>();
    /// <summary>
    /// MailListFieldNumber 2
    /// </summary>
    public const int MailListFieldNumber = 2;
    [DebuggerNonUserCode]
    public pbc::RepeatedField<MailData> MailList {
      get { return mailList_; }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ResGetMailList> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each MailData is written with tag 18 and a length from its own CalculateSize, which
      // includes its reward list.
      mailList_.WriteTo(output, _repeated_mailList_codec);
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += mailList_.CalculateSize(_repeated_mailList_codec);
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag 18 carries one mail entry, which is parsed and appended in arrival order.
            mailList_.AddEntriesFrom(input, _repeated_mailList_codec);
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ResGetMailList> _parser = new pb::MessageParser<ResGetMailList>(() => new ResGetMailList());
    private static readonly pb::FieldCodec<MailData> _repeated_mailList_codec
        = pb::FieldCodec.ForMessage(18, MailData.Parser);
  }

}
