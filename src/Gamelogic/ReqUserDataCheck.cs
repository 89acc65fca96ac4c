/*
 * Encodes and decodes a protocol buffer message holding two strings at fields 1 and 2. Both
 * setters reject null, so WriteTo and CalculateSize can test Length directly, and each method
 * leaves out an empty string. MergeFrom reads tags 10 and 18 back in, and a repeated tag replaces
 * the earlier value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ReqUserDataCheck : pb::IMessage {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqUserDataCheck> Parser { get { return _parser; } }

  public const int UserIDFieldNumber = 1;
  private string userID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserID {
    get { return userID_; }
    set {
      // Throws ArgumentNullException on null. Assign an empty string to leave the field out of the
      // encoding.
      userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int LoginTypeFieldNumber = 2;
  private string loginType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LoginType {
    get { return loginType_; }
    set {
      loginType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserID.Length != 0) {
      // Tag 10 is field 1, length-delimited. Tag 18 below is field 2 with the same wire type.
      output.WriteRawTag(10);
      output.WriteString(UserID);
    }
    if (LoginType.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(LoginType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserID.Length != 0) {
      // For UserID "abc" and LoginType "" the result is 1 + 1 + 3 = 5, since the empty string
      // contributes nothing.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
    }
    if (LoginType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LoginType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag is skipped and its data dropped.
          input.SkipLastField();
          break;
        case 10: {
          UserID = input.ReadString();
          break;
        }
        case 18: {
          LoginType = input.ReadString();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ReqUserDataCheck> _parser = new pb::MessageParser<ReqUserDataCheck>(() => new ReqUserDataCheck());
}
#endregion
}
#endregion Designer generated code
