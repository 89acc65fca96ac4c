/*
 * Holds a match response made of a status message, a list of candidate fighters and a free flag,
 * and converts it to and from the protobuf wire format. WriteTo emits the status when it is
 * non-null, then one length-prefixed entry per fighter, then the flag only when it is true.
 * CalculateSize applies the same tests in the same order. MergeFrom merges the status, appends
 * fighters and overwrites the flag with the last value read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResMatchArenaEnemy
  /// </summary>
  public sealed class ResMatchArenaEnemy : pb::IMessage {
    private static readonly pb::MessageParser<ResMatchArenaEnemy> _parser = new pb::MessageParser<ResMatchArenaEnemy>(() => new ResMatchArenaEnemy());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMatchArenaEnemy> Parser { get { return _parser; } }

    public ResMatchArenaEnemy() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null is allowed and means no field 1 is written.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FighterDataListFieldNumber = 2;
    /// <summary>
    /// Never null: readonly and built with the message, so callers fill it in place.
    /// </summary>
    private readonly pbc::RepeatedField<FighterData> fighterDataList_ = new pbc::RepeatedField<FighterData>();
    /// <summary>
    /// Field 2 with wire type 2; each fighter gets this tag and its length before its bytes.
    /// </summary>
    private static readonly pb::FieldCodec<FighterData> _repeated_fighterDataList_codec
        = pb::FieldCodec.ForMessage(18u, global::Gamelogic.FighterData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<FighterData> FighterDataList {
      get { return fighterDataList_; }
    }

    public const int IsFreeFieldNumber = 3;
    private bool isFree_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFree {
      get { return isFree_; }
      set {
        isFree_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Fighters are written in list order, and an empty list writes nothing.
      fighterDataList_.WriteTo(output, _repeated_fighterDataList_codec);
      // Tag 24 is field 3 as a varint; false is the default and is not sent.
      if (IsFree != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsFree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += fighterDataList_.CalculateSize(_repeated_fighterDataList_codec);
      if (IsFree != false) {
        // A true bool is always one tag byte plus one value byte, so the size is a fixed 2.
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
            // A second status on the wire merges into the first.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Adds one fighter per tag 18 after those already held.
            fighterDataList_.AddEntriesFrom(input, _repeated_fighterDataList_codec);
            break;
          }
          case 24: {
            // The last flag value read wins, and a message with no field 3 leaves IsFree false.
            IsFree = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
