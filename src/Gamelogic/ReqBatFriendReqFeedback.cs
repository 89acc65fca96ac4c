/*
 * Holds a request carrying a user id string and an agree flag, and converts it to and from the
 * protobuf wire format. WriteTo emits each field only when it differs from its default.
 * CalculateSize adds up the same bytes so a caller can size a buffer before writing. MergeFrom
 * reads tags until the input ends and overwrites each field it finds.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqBatFriendReqFeedback : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory supplies a fresh empty instance for each parse, which MergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<ReqBatFriendReqFeedback> _parser = new pb::MessageParser<ReqBatFriendReqFeedback>(() => new ReqBatFriendReqFeedback());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqBatFriendReqFeedback> Parser { get { return _parser; } }

    public ReqBatFriendReqFeedback() {
    }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is rejected here, so UserId is never null and the Length checks in WriteTo and
        // CalculateSize never meet a null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IsAgreeFieldNumber = 2;
    private bool isAgree_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAgree {
      get { return isAgree_; }
      set {
        isAgree_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), that is (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (IsAgree != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsAgree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (IsAgree != false) {
        // One byte for tag 16 (field 2, varint) plus one byte for the bool value. A false flag
        // costs nothing because WriteTo skips it.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they are absent when this instance is
            // written again.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            IsAgree = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
