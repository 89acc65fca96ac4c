/*
 * Carries one integer replay id as protobuf field 1 and converts it to and from the wire format.
 * WriteTo and CalculateSize both leave the field out when it is 0, so a zero id encodes to an
 * empty message. MergeFrom reads tags until ReadTag returns 0 at the end of input, and keeps the
 * last value seen.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ReqGetOneReplayDetail : pb::IMessage {
    /// <summary>
    /// The parser creates a fresh empty instance through this factory for each decode, then merges
    /// the input into it.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetOneReplayDetail> _parser = new pb::MessageParser<ReqGetOneReplayDetail>(() => new ReqGetOneReplayDetail());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetOneReplayDetail> Parser { get { return _parser; } }

    /// <summary>
    /// 回放id
    /// </summary>
    public const int ReplayIdFieldNumber = 1;
    private int replayId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ReplayId {
      get { return replayId_; }
      set {
        replayId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ReplayId != 0) {
        // Tag 8 is field number 1 shifted left three bits, combined with varint wire type 0.
        output.WriteRawTag(8);
        output.WriteInt32(ReplayId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReplayId != 0) {
        // For a ReplayId of 300 the varint takes two bytes, so the size is 1 tag byte plus 2,
        // giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReplayId);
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
          case 8: {
            ReplayId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
