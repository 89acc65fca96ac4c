/*
 * Encodes and decodes a reply holding a ReqStatus, an agree flag and a FriendData message as
 * protobuf fields 1 to 3. WriteTo leaves out fields at their default, a null message or a false
 * flag, and CalculateSize counts them as zero, so an all-default instance writes no bytes.
 * MergeFrom reads tags until the input ends. It merges nested messages into instances it creates
 * on first use and overwrites the flag.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResFriendReqFeedback : pb::IMessage {
    private static readonly pb::MessageParser<ResFriendReqFeedback> _parser = new pb::MessageParser<ResFriendReqFeedback>(() => new ResFriendReqFeedback());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFriendReqFeedback> Parser { get { return _parser; } }

    public ResFriendReqFeedback() {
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

    public const int IsAgreeFieldNumber = 2;
    /// <summary>
    /// False is never written, so a receiver treats a missing flag and a false flag the same way.
    /// </summary>
    private bool isAgree_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAgree {
      get { return isAgree_; }
      set {
        isAgree_ = value;
      }
    }

    public const int FriendDataFieldNumber = 3;
    /// <summary>
    /// Null means absent. When set, it is written as tag 26 with a length prefix.
    /// </summary>
    private global::Gamelogic.FriendData friendData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FriendData FriendData {
      get { return friendData_; }
      set {
        friendData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IsAgree != false) {
        // Tag 16 is field 2 as a varint, and a true bool is the single byte 1.
        output.WriteRawTag(16);
        output.WriteBool(IsAgree);
      }
      if (friendData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(FriendData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IsAgree != false) {
        // Tag byte plus the one-byte value. With all three fields set, the total is this 2 plus
        // two message sizes, each with its own tag byte.
        size += 1 + 1;
      }
      if (friendData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FriendData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped without being stored.
            input.SkipLastField();
            break;
          case 10: {
            // Created only on first sight of tag 10; later occurrences merge into it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IsAgree = input.ReadBool();
            break;
          }
          case 26: {
            if (friendData_ == null) {
              friendData_ = new global::Gamelogic.FriendData();
            }
            input.ReadMessage(friendData_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
