/*
 * Wraps a single nested ReqStatus message under protobuf field 1. The status is written and
 * counted only when it is set. On read it is created the first time its tag appears and then
 * merged into.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResBatFriendReqFeedback : pb::IMessage {
    private static readonly pb::MessageParser<ResBatFriendReqFeedback> _parser = new pb::MessageParser<ResBatFriendReqFeedback>(() => new ResBatFriendReqFeedback());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResBatFriendReqFeedback> Parser { get { return _parser; } }

    public ResBatFriendReqFeedback() {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null status means the field is absent: nothing is written, and a reader leaves its own
      // status null.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize includes the nested length prefix; the extra 1 is the byte for tag
        // 10.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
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
            // The nested message is created only when the tag appears. If it already exists,
            // ReadMessage merges into that same object, so a status assigned through the setter is
            // changed in place.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
