/*
 * Carries a reply with a status message, a list of integers and a result number, and converts it
 * to and from the protobuf wire format. The integer list is written packed through a shared codec,
 * while MergeFrom accepts both the packed and the one-per-tag encodings of it. WriteTo and
 * CalculateSize test the same conditions, so their byte counts agree.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 成功置换格子
  /// </summary>
  public sealed class ResAlterAdventureGrid : pb::IMessage {
    private static readonly pb::MessageParser<ResAlterAdventureGrid> _parser = new pb::MessageParser<ResAlterAdventureGrid>(() => new ResAlterAdventureGrid());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResAlterAdventureGrid> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 指令状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int GridDataFieldNumber = 2;
    /// <summary>
    /// This field is readonly and has no setter, so callers add or clear entries in place; an empty
    /// list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<int> gridData_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 砖块交换坐标
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> GridData {
      get { return gridData_; }
    }

    public const int ResultIdFieldNumber = 3;
    private int resultId_;
    /// <summary>
    /// 0断线 1一次成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResultId {
      get { return resultId_; }
      set {
        resultId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // With the packed codec this emits tag 18, a byte-length prefix, then each value as a
      // varint. For example, the values 3 and 7 become 18, 2, 3, 7.
      gridData_.WriteTo(output, _repeated_gridData_codec);
      // Zero is the default and is not sent, so a receiver cannot tell ResultId 0 from an absent
      // field.
      if (ResultId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ResultId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += gridData_.CalculateSize(_repeated_gridData_codec);
      if (ResultId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResultId);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Tag 18 is the packed form (field 2, wire type 2) and tag 16 is the unpacked varint
          // form (wire type 0). AddEntriesFrom handles either and appends, so repeated chunks
          // accumulate.
          case 18:
          case 16: {
            gridData_.AddEntriesFrom(input, _repeated_gridData_codec);
            break;
          }
          case 24: {
            ResultId = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// This codec is built for tag 18, which makes WriteTo and CalculateSize use the packed layout.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_gridData_codec
        = pb::FieldCodec.ForInt32(18);
  }

}
