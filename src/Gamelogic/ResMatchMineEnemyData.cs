using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

public sealed class ResMatchMineEnemyData : pb::IMessage {
  private static readonly pb::MessageParser<ResMatchMineEnemyData> _parser = new pb::MessageParser<ResMatchMineEnemyData>(() => new ResMatchMineEnemyData());
  public ResMatchMineEnemyData() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResMatchMineEnemyData> Parser { get { return _parser; } }
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null means absent: the status is neither written nor counted, and MergeFrom creates it on the
  /// first tag 10.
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
  /// Tag 18 is field 2, length-delimited, so each fighter gets its own tag and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<MineSlaveFighter> _repeated_fighterDataList_codec
      = pb::FieldCodec.ForMessage(18, MineSlaveFighter.Parser);
  private readonly pbc::RepeatedField<MineSlaveFighter> fighterDataList_ = new pbc::RepeatedField<MineSlaveFighter>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<MineSlaveFighter> FighterDataList {
    get { return fighterDataList_; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    fighterDataList_.WriteTo(output, _repeated_fighterDataList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    // This adds zero for an empty list; otherwise it counts each element's tag, length varint and
    // body.
    size += fighterDataList_.CalculateSize(_repeated_fighterDataList_codec);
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
          // A second status field in the stream merges into the first one instead of replacing it.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // This appends to what the list already holds, so merging two streams into one instance
          // concatenates their fighters.
          fighterDataList_.AddEntriesFrom(input, _repeated_fighterDataList_codec);
          break;
        }
      }
    }
  }

}

}
