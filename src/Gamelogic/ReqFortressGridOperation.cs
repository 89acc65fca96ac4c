/*
 * Carries one grid operation request as a protobuf message with three int32 scalars and one int32
 * list. WriteTo emits them in field order and omits zeros and an empty list. CalculateSize counts
 * the same bytes, and MergeFrom fills the fields back in any order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqFortressGridOperation : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqFortressGridOperation> _parser = new pb::MessageParser<ReqFortressGridOperation>(() => new ReqFortressGridOperation());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqFortressGridOperation> Parser { get { return _parser; } }

    /// <summary>
    /// 地块ID
    /// </summary>
    private int gridId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int GridIdFieldNumber = 1;

    /// <summary>
    /// 操作类型
    /// </summary>
    private int operateType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OperateType {
      get { return operateType_; }
      set {
        operateType_ = value;
      }
    }

    public const int OperateTypeFieldNumber = 2;

    /// <summary>
    /// 选择键id
    /// </summary>
    private int chooseKey_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChooseKey {
      get { return chooseKey_; }
      set {
        chooseKey_ = value;
      }
    }

    public const int ChooseKeyFieldNumber = 3;

    private readonly pbc::RepeatedField<int> chooseId_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 选择的选项
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ChooseId {
      get { return chooseId_; }
    }

    public const int ChooseIdFieldNumber = 4;
    /// <summary>
    /// Packed codec for field 4, where tag 34 is 4 &lt;&lt; 3 | 2. Example: ChooseId [2, 5] writes
    /// 34, length 2, then 2 and 5, four bytes in total.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_chooseId_codec
        = pb::FieldCodec.ForInt32(34);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A GridId, OperateType or ChooseKey of 0 is not sent, so the receiver reads 0 whether the
      // value was set to 0 or never set.
      if (GridId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GridId);
      }
      if (OperateType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(OperateType);
      }
      if (ChooseKey != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ChooseKey);
      }
      // An empty ChooseId writes nothing, so a request with every scalar at zero and no choices
      // serializes to zero bytes.
      chooseId_.WriteTo(output, _repeated_chooseId_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GridId != 0) {
        // Worked size: GridId 200 costs 1 tag byte plus 2 varint bytes, 3 in total, while GridId 5
        // costs 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (OperateType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OperateType);
      }
      if (ChooseKey != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChooseKey);
      }
      size += chooseId_.CalculateSize(_repeated_chooseId_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unlisted tags are skipped and discarded.
          default:
            input.SkipLastField();
            break;
          case 8: {
            GridId = input.ReadInt32();
            break;
          }
          case 16: {
            OperateType = input.ReadInt32();
            break;
          }
          case 24: {
            ChooseKey = input.ReadInt32();
            break;
          }
          // Accepts the packed form (34) and single unpacked values (32). Entries from both are
          // appended in the order read, so merging two requests concatenates their choices.
          case 34:
          case 32: {
            chooseId_.AddEntriesFrom(input, _repeated_chooseId_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
