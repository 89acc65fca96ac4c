/*
 * Serializes and parses a protobuf message made of a ReqStatus sub-message in field 1 and a list
 * of TaskData entries in field 2. WriteTo emits field 1 before the list although the list is
 * declared first, and CalculateSize sums the same parts; a null ReqStatus and an empty list each
 * contribute nothing. MergeFrom creates ReqStatus on first sight and appends every tag 18 entry to
 * the list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResGetAchieveData : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetAchieveData> _parser = new pb::MessageParser<ResGetAchieveData>(() => new ResGetAchieveData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ResGetAchieveData> Parser { get { return _parser; } }

  /// <summary>
  /// Readonly with a getter only: the list exists from construction and callers fill it in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.TaskData> achieveDataList_ = new pbc::RepeatedField<global::Gamelogic.TaskData>();
  public const int AchieveDataListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2; WriteTo, CalculateSize and MergeFrom share this codec, so each
  /// element is framed the same way.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.TaskData> _repeated_achieveDataList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.TaskData.Parser);
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Gamelogic.TaskData> AchieveDataList {
    get { return achieveDataList_; }
  }

  public const int ReqStatusFieldNumber = 1;
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    achieveDataList_.WriteTo(output, _repeated_achieveDataList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    size += achieveDataList_.CalculateSize(_repeated_achieveDataList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later tag 10 merges into the existing ReqStatus instead of replacing it.
          if (reqStatus_ == null) {
            reqStatus_ = new global::Gamelogic.ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 18: {
          // Appends to what is already there, so merging twice accumulates both sets of entries.
          achieveDataList_.AddEntriesFrom(input, _repeated_achieveDataList_codec);
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
