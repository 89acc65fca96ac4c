/*
 * An empty protobuf message with no fields. WriteTo emits nothing, CalculateSize reports 0, and
 * MergeFrom reads and discards every field in its input, so any payload parses into a message that
 * writes nothing back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqNull : pb::IMessage {
    private static readonly pb::MessageParser<ReqNull> _parser = new pb::MessageParser<ReqNull>(() => { return new ReqNull(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqNull> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Every tag ends up here; because it is skipped rather than rejected, input that
            // carries fields still parses.
            input.SkipLastField();
            break;
        }
      }
    }
  }
}
#endregion
