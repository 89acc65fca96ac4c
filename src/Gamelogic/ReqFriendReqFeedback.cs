/*
 * Encodes and decodes a reply to a friend request: a user id string, a 64-bit friend id and an
 * agree flag, as protobuf fields 1 to 3. WriteTo and CalculateSize skip the same default values
 * (empty string, zero, false), so the computed size matches the written bytes. MergeFrom
 * overwrites each scalar as its tag appears, so when a field repeats in the input the last value
 * wins.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///回应好友请求(好友的Agree和Reject,Ignore)
  /// </summary>
  public sealed class ReqFriendReqFeedback : pb::IMessage {
    private static readonly pb::MessageParser<ReqFriendReqFeedback> _parser = new pb::MessageParser<ReqFriendReqFeedback>(() => new ReqFriendReqFeedback());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqFriendReqFeedback> Parser { get { return _parser; } }

    public ReqFriendReqFeedback() {
    }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null, so an unset id is left out of the output and reads back as
    /// empty.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int FriendIDFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is not written, so a receiver cannot tell a FriendID of 0 from an
    /// unset one.
    /// </summary>
    private long friendID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FriendID {
      get { return friendID_; }
      set {
        friendID_ = value;
      }
    }

    public const int IsAgreeFieldNumber = 3;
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
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (FriendID != 0L) {
        // Tag 16 is field 2 as a varint; tag 24 below is field 3 as a varint.
        output.WriteRawTag(16);
        output.WriteInt64(FriendID);
      }
      if (IsAgree != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAgree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes: "abc" gives 1 + 3 = 4,
        // and the tag byte makes 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (FriendID != 0L) {
        // One tag byte plus the varint length of the id. A FriendID of 300 takes 2 bytes, so this
        // adds 3; a negative id always takes 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FriendID);
      }
      if (IsAgree != false) {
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
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            FriendID = input.ReadInt64();
            break;
          }
          case 24: {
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
