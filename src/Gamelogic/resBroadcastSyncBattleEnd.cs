/*
 * Holds one string, WinnerId, and moves it to and from protobuf wire format under tag 10, field 1
 * with length-delimited wire type. A default instance has an empty WinnerId and serializes to zero
 * bytes, so an empty winner id and an absent one cannot be told apart after parsing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 战斗结束后广播
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class resBroadcastSyncBattleEnd : pb::IMessage
  {
    private static readonly pb::MessageParser<resBroadcastSyncBattleEnd> _parser = new pb::MessageParser<resBroadcastSyncBattleEnd>(() => new resBroadcastSyncBattleEnd());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<resBroadcastSyncBattleEnd> Parser { get { return _parser; } }

    /// <summary>Field number for the "WinnerId" field.</summary>
    public const int WinnerIdFieldNumber = 1;
    private string winnerId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string WinnerId {
      get { return winnerId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so the Length checks in WriteTo and
        // CalculateSize are always safe to make.
        winnerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (WinnerId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(WinnerId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (WinnerId.Length != 0) {
        // For a 5-byte UTF-8 id: 1 tag byte + 1 length byte + 5 bytes = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(WinnerId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; other tags are skipped and a repeated WinnerId keeps the
      // last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            WinnerId = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion
}
