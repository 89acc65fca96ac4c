/*
 * Carries three optional nested messages, a ReqStatus, a FriendData and a PreFriendData, as
 * protobuf fields 1 to 3. Each is written only when non-null and counted the same way in
 * CalculateSize. On read, each is created on first use and then merged into. A field absent from
 * the input stays null, so a receiver can tell which of the friend and pre-friend parts were sent.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///加/拒绝好友
  /// </summary>
  public sealed class ResPreFriendOperation : pb::IMessage {
    private static readonly pb::MessageParser<ResPreFriendOperation> _parser = new pb::MessageParser<ResPreFriendOperation>(() => new ResPreFriendOperation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPreFriendOperation> Parser { get { return _parser; } }

    public ResPreFriendOperation() {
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

    public const int FriendFieldNumber = 2;
    /// <summary>
    /// Written under tag 18 only when non-null; on read it is built on demand.
    /// </summary>
    private global::Gamelogic.FriendData friend_;//返回双方好友数据
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FriendData Friend {
      get { return friend_; }
      set {
        friend_ = value;
      }
    }

    public const int PreFriendFieldNumber = 3;
    /// <summary>
    /// Written under tag 26 when set, and stays null after parsing if the input lacks that tag.
    /// </summary>
    private global::Gamelogic.PreFriendData preFriend_;//返回对方申请列表数据
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.PreFriendData PreFriend {
      get { return preFriend_; }
      set {
        preFriend_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (friend_ != null) {
        // Tags 18 and 26 are fields 2 and 3, length-delimited like every nested message here.
        output.WriteRawTag(18);
        output.WriteMessage(Friend);
      }
      if (preFriend_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(PreFriend);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each set message adds its tag byte plus ComputeMessageSize, which counts its length prefix
      // and body. With only a 3-byte status set, the total is 5.
      if (friend_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Friend);
      }
      if (preFriend_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PreFriend);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the existing FriendData rather than replacing it.
            if (friend_ == null) {
              friend_ = new global::Gamelogic.FriendData();
            }
            input.ReadMessage(friend_);
            break;
          }
          case 26: {
            // The pre-friend part is created lazily in the same way, and an instance set through
            // the setter beforehand is merged into in place.
            if (preFriend_ == null) {
              preFriend_ = new global::Gamelogic.PreFriendData();
            }
            input.ReadMessage(preFriend_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
