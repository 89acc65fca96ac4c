/*
 * Carries the reply to moving to a grid: a ReqStatus sub-message, the grid id, a list of grid ids
 * and an exit flag. WriteTo and CalculateSize walk the fields in field-number order under the same
 * presence tests. A change to one must be mirrored in the other, or length prefixes built from
 * CalculateSize go wrong. MergeFrom reads the fields in any order and appends to the list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 返回的临时发送的网格信息
  /// </summary>
  public sealed class ResToNewFortressGrid : pb::IMessage {
    private static readonly pb::MessageParser<ResToNewFortressGrid> _parser = new pb::MessageParser<ResToNewFortressGrid>(() => new ResToNewFortressGrid());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResToNewFortressGrid> Parser { get { return _parser; } }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent and is what a fresh instance holds; WriteTo and CalculateSize skip the
    /// field then.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "gridId" field.</summary>
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    ///网格编号id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    /// <summary>Field number for the "overGridList" field.</summary>
    public const int OverGridListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the ids are written packed under one tag and one
    /// length.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_overGridList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> overGridList_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///前方已经完成过的网格id列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> OverGridList {
      get { return overGridList_; }
    }

    /// <summary>Field number for the "isExit" field.</summary>
    public const int IsExitFieldNumber = 4;
    private bool isExit_;
    /// <summary>
    ///是否停止，来着网络
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsExit {
      get { return isExit_; }
      set {
        isExit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A zero GridId is the default and is not sent; the reader sees 0 either way.
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      overGridList_.WriteTo(output, _repeated_overGridList_codec);
      if (IsExit != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsExit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      // For example, ids [3, 4] add 1 tag + 1 length + 2 payload = 4 bytes.
      size += overGridList_.CalculateSize(_repeated_overGridList_codec);
      if (IsExit != false) {
        // The exit flag is counted as a tag byte plus one value byte, and only when it is true.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0 at end of input. A later GridId or IsExit overwrites an
      // earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and dropped.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated tag 10 merges into the existing ReqStatus instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          // The packed form (26) and the unpacked form (24) of field 3 both append to the same
          // list.
          case 26:
          case 24: {
            overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
            break;
          }
          case 32: {
            IsExit = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}
