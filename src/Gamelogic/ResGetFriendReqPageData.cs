/*
 * Carries a ReqStatus and a list of PreFriendData entries as protobuf fields 1 and 2, and converts
 * them to and from bytes. WriteTo writes the status when set and then each list entry under its
 * own tag, and CalculateSize counts the same bytes. MergeFrom fills the status and appends entries
 * as their tags appear. Because the list only grows during MergeFrom, reading into an instance
 * that already holds entries yields the old entries followed by the new ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///获得申请好友列表
  /// </summary>
  public sealed class ResGetFriendReqPageData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetFriendReqPageData> _parser = new pb::MessageParser<ResGetFriendReqPageData>(() => new ResGetFriendReqPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFriendReqPageData> Parser { get { return _parser; } }

    public ResGetFriendReqPageData() {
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

    public const int FriendListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.PreFriendData> _repeated_friendList_codec
        = pb::FieldCodec.ForMessage(18U, global::Gamelogic.PreFriendData.Parser);
    /// <summary>
    /// Readonly, so callers fill or clear it in place through FriendList; it starts empty.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.PreFriendData> friendList_ = new pbc::RepeatedField<global::Gamelogic.PreFriendData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PreFriendData> FriendList {
      get { return friendList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage emits the status length before its bytes, matching the ComputeMessageSize
        // term in CalculateSize.
        output.WriteMessage(ReqStatus);
      }
      friendList_.WriteTo(output, _repeated_friendList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each entry costs one tag byte, its length prefix and its body. Two entries of 10 bytes
      // each add 2 × (1 + 1 + 10) = 24.
      size += friendList_.CalculateSize(_repeated_friendList_codec);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Message entries have only this one tag form, unlike the int64 id lists, so no other
          // tag reaches the list.
          case 18: {
            friendList_.AddEntriesFrom(input, _repeated_friendList_codec);
            break;
          }
        }
      }
    }

  }


  #endregion

}

#endregion Designer generated code
