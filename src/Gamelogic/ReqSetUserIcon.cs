/*
 * Serialises and parses three protobuf messages. The first is a request setting a user's icon,
 * made of a user id string and an icon string. The second is its reply, carrying a nested
 * ReqStatus and the icon string back. The third is a request reporting a user's power as an int32.
 * The icon string is carried as opaque text and never parsed here. The classes follow the same
 * pattern: setters reject null strings, WriteTo and CalculateSize skip default values in step with
 * each other, and MergeFrom dispatches on tag bytes until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// UserIconId is the display data (icon, frame, title) as JSON.
  /// </summary>
  public sealed class ReqSetUserIcon : pb::IMessage {
    /// <summary>
    /// Each parse starts from a new instance built by this lambda.
    /// </summary>
    private static readonly pb::MessageParser<ReqSetUserIcon> _parser = new pb::MessageParser<ReqSetUserIcon>(() => new ReqSetUserIcon());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSetUserIcon> Parser { get { return _parser; } }

    public ReqSetUserIcon() {
    }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIconIdFieldNumber = 2;
    private string userIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserIconId {
      get { return userIconId_; }
      set {
        // Throws ArgumentNullException on null, so clearing the icon means assigning "", which is
        // then not sent at all.
        userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserIconId.Length != 0) {
        // Field 2 as a string (wire type 2) gives (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteString(UserIconId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserIconId.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus the length prefix, not characters. For
        // example, "{}" costs 1 + 1 + 2 = 4, while non-ASCII characters take several bytes each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and lost. A repeated field 2 overwrites the earlier string.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 18: {
            UserIconId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed class ResSetUserIcon : pb::IMessage {
    private static readonly pb::MessageParser<ResSetUserIcon> _parser = new pb::MessageParser<ResSetUserIcon>(() => new ResSetUserIcon());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSetUserIcon> Parser { get { return _parser; } }

    public ResSetUserIcon() {
    }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int UserIconIdFieldNumber = 2;
    private string userIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserIconId {
      get { return userIconId_; }
      set {
        userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Sent whenever the reference is non-null, even if the ReqStatus is empty.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserIconId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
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
            // Later field 1 data merges into the ReqStatus already held.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Tag 18, field 2, length-delimited. An empty icon string never arrives, so the property
          // keeps "".
          case 18: {
            UserIconId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 上传玩家战斗力
  /// </summary>
  public sealed class ReqUpdateFighterPower : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpdateFighterPower> _parser = new pb::MessageParser<ReqUpdateFighterPower>(() => new ReqUpdateFighterPower());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUpdateFighterPower> Parser { get { return _parser; } }

    public ReqUpdateFighterPower() {
    }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PowerFieldNumber = 2;
    private int power_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Power {
      get { return power_; }
      set {
        power_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // A power of 0 is not written, so the receiver cannot tell zero from a value never set.
      if (Power != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Power);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Power != 0) {
        // A negative power costs 1 + 10 bytes, since int32 varints are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Power);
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            // If Power appears twice, the last value read wins.
            Power = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
