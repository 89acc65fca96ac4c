/*
 * Carries a single string as field 1 and converts it to and from the protobuf wire format; an
 * empty string is not written, so an empty message serializes to zero bytes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>服务器端的简单信息</summary>
  public sealed class SimpleMsg : pb::IMessage {
    private static readonly pb::MessageParser<SimpleMsg> _parser = new pb::MessageParser<SimpleMsg>(() => new SimpleMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SimpleMsg> Parser { get { return _parser; } }

    public const int MsgFieldNumber = 1;
    private string msg_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Msg {
      get { return msg_; }
      set {
        // CheckNotNull rejects null, which keeps the Length checks below from failing.
        msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Msg.Length != 0) {
        // Tag 10 is field 1 with wire type 2, a length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(Msg);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var size = 0;
      if (Msg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input; any other tag is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 occurs more than once, the last string wins.
            Msg = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
