/*
 * Wraps a single optional ReqStatus as a protobuf response and converts it to and from the wire
 * format. A null status means absent: WriteTo and CalculateSize both skip it, and MergeFrom
 * creates it only when tag 10 arrives.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ResFriendOperation : pb::IMessage {
    private static readonly pb::MessageParser<ResFriendOperation> _parser = new pb::MessageParser<ResFriendOperation>(() => new ResFriendOperation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFriendOperation> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // There is no null check here, so assigning null clears the status and keeps it off the
        // wire.
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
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
            // Merges into the existing status rather than replacing it, so a second tag-10 entry
            // combines its fields with the first.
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
}
