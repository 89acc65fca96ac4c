/*
 * Carries login details as a protobuf message: a user id, two version strings, a channel id, a
 * fixed-account flag and two check strings. WriteTo emits the seven fields in field-number order
 * and skips empty strings, a zero channel id and a false flag. CalculateSize adds up the same
 * fields under the same conditions. MergeFrom reads tags until the input ends and assigns each
 * value through its property, so strings pass through the null-checking setters.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqLogin : pb::IMessage {
    private static readonly pb::MessageParser<ReqLogin> _parser = new pb::MessageParser<ReqLogin>(() => { return new ReqLogin(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        // Null is rejected with ArgumentNullException; every string property here uses the same
        // guard, so the Length tests on write never see null.
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIDFieldNumber = 1;
    private string userID_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PVersion {
      get { return pVersion_; }
      set {
        pVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int PVersionFieldNumber = 2;
    private string pVersion_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SVersion {
      get { return sVersion_; }
      set {
        sVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int SVersionFieldNumber = 3;
    private string sVersion_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChannelId {
      get { return channelId_; }
      set {
        channelId_ = value;
      }
    }
    public const int ChannelIdFieldNumber = 4;
    private int channelId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFixedAccount {
      get { return isFixedAccount_; }
      set {
        isFixedAccount_ = value;
      }
    }
    public const int IsFixedAccountFieldNumber = 5;
    /// <summary>
    /// The default is false, and false is not written, so a message with the flag cleared looks the
    /// same on the wire as one that never set it.
    /// </summary>
    private bool isFixedAccount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CheckSign {
      get { return checkSign_; }
      set {
        checkSign_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int CheckSignFieldNumber = 6;
    private string checkSign_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LoginCheck {
      get { return loginCheck_; }
      set {
        loginCheck_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int LoginCheckFieldNumber = 7;
    private string loginCheck_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserID.Length != 0) {
        // String fields use wire type 2: tags 10, 18, 26, 50 and 58 are fields 1, 2, 3, 6 and 7,
        // each shifted left three bits plus 2.
        output.WriteRawTag(10);
        output.WriteString(UserID);
      }
      if (PVersion.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PVersion);
      }
      if (SVersion.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SVersion);
      }
      if (ChannelId != 0) {
        // Tag 32 is field 4 as a varint; a negative ChannelId is sign-extended and takes ten
        // bytes.
        output.WriteRawTag(32);
        output.WriteInt32(ChannelId);
      }
      if (IsFixedAccount != false) {
        // Tag 40 is field 5 as a varint; only true reaches this point, and it is written as the
        // single byte 1.
        output.WriteRawTag(40);
        output.WriteBool(IsFixedAccount);
      }
      if (CheckSign.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CheckSign);
      }
      if (LoginCheck.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(LoginCheck);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID.Length != 0) {
        // For example, UserID "u1" with every other field at its default gives 1 + 1 + 2 = 4
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (PVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PVersion);
      }
      if (SVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SVersion);
      }
      if (ChannelId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChannelId);
      }
      if (IsFixedAccount != false) {
        // A bool varint is one byte and tag 40 fits in one byte, so a true flag costs exactly 2.
        size += 1 + 1;
      }
      if (CheckSign.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CheckSign);
      }
      if (LoginCheck.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LoginCheck);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped without error, and so is a known field number that
            // arrives with another wire type.
            input.SkipLastField();
            break;
          case 10: {
            // If the same field appears twice in the input, the last value read wins.
            UserID = input.ReadString();
            break;
          }
          case 18: {
            PVersion = input.ReadString();
            break;
          }
          case 26: {
            SVersion = input.ReadString();
            break;
          }
          case 32: {
            ChannelId = input.ReadInt32();
            break;
          }
          case 40: {
            IsFixedAccount = input.ReadBool();
            break;
          }
          case 50: {
            CheckSign = input.ReadString();
            break;
          }
          case 58: {
            LoginCheck = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
#endregion
