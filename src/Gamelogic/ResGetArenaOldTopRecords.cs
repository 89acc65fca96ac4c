/*
 * Holds a response made of a status message and a list of top records, and converts it to and from
 * the protobuf wire format. WriteTo writes the status only when it is non-null, then one tagged,
 * length-prefixed entry per record. CalculateSize adds up exactly those pieces. MergeFrom merges a
 * repeated status into the existing one and appends records, so merging two inputs joins their
 * lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResGetArenaOldTopRecords
  /// </summary>
  public sealed class ResGetArenaOldTopRecords : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaOldTopRecords> _parser = new pb::MessageParser<ResGetArenaOldTopRecords>(() => new ResGetArenaOldTopRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaOldTopRecords> Parser { get { return _parser; } }

    public ResGetArenaOldTopRecords() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null status is simply left out when writing.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TopRecordListFieldNumber = 2;
    /// <summary>
    /// Readonly and built up front, so the list is never null.
    /// </summary>
    private readonly pbc::RepeatedField<TopRecordData> topRecordList_ = new pbc::RepeatedField<TopRecordData>();
    /// <summary>
    /// 18 means field 2, wire type 2; each record is written with this tag and its length.
    /// </summary>
    private static readonly pb::FieldCodec<TopRecordData> _repeated_topRecordList_codec
        = pb::FieldCodec.ForMessage(18u, global::Gamelogic.TopRecordData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<TopRecordData> TopRecordList {
      get { return topRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 with the nested size is written only when a status is set.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Records go out in list order, and an empty list writes nothing.
      topRecordList_.WriteTo(output, _repeated_topRecordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each element costs tag, length and body: two records of 5 bytes each give 2 × (1 + 1 + 5)
      // = 14.
      size += topRecordList_.CalculateSize(_repeated_topRecordList_codec);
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
          // A status that is already present gets merged into rather than replaced.
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Adds one record for each tag 18 met and never clears the list first.
            topRecordList_.AddEntriesFrom(input, _repeated_topRecordList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
