/*
 * Carries a reply with a status message, a slot number, a list of task-demand messages and a type
 * number, and encodes and decodes it in protobuf wire format. The list is serialized through a
 * static codec built from KingTaskDemand.Parser, so each element is written and read as its own
 * length-delimited message. WriteTo and CalculateSize walk the fields in the same order with the
 * same default checks, so the computed size matches the output.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  ///保存的信息
  /// </summary>
  public sealed class ResGetAdventureThrone : pb::IMessage {
    private static readonly pb::MessageParser<ResGetAdventureThrone> _parser = new pb::MessageParser<ResGetAdventureThrone>(() => new ResGetAdventureThrone());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdventureThrone> Parser { get { return _parser; } }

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

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 格子位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int KingTaskDemandListFieldNumber = 3;
    /// <summary>
    /// Each element becomes a separate tag-26 record, and an empty list writes and costs nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.KingTaskDemand> kingTaskDemandList_ = new pbc::RepeatedField<global::Gamelogic.KingTaskDemand>();
    /// <summary>
    /// 国王任务
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.KingTaskDemand> KingTaskDemandList {
      get { return kingTaskDemandList_; }
    }

    public const int GridTypeFieldNumber = 4;
    private int gridType_;
    /// <summary>
    ///  新手大于1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridType {
      get { return gridType_; }
      set {
        gridType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      kingTaskDemandList_.WriteTo(output, _repeated_kingTaskDemandList_codec);
      // A GridType of 0 is skipped like any default. Tag 32 is field 4 as a varint, computed as (4
      // << 3) | 0.
      if (GridType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(GridType);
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
      // Sums one tag byte, a length prefix and the body for every element. For example, two
      // elements of body size 4 add 2 × (1 + 1 + 4) = 12.
      size += kingTaskDemandList_.CalculateSize(_repeated_kingTaskDemandList_codec);
      if (GridType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridType);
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
          case 16: {
            // A repeated GridId overwrites the earlier value.
            GridId = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 appends one parsed element, so elements keep their stream order and are
            // never merged with each other.
            kingTaskDemandList_.AddEntriesFrom(input, _repeated_kingTaskDemandList_codec);
            break;
          }
          case 32: {
            GridType = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Message codecs cannot be packed, so the tag stays 26 (field 3, wire type 2) for every
    /// element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.KingTaskDemand> _repeated_kingTaskDemandList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.KingTaskDemand.Parser);
  }

}
