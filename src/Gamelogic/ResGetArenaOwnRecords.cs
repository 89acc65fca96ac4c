/*
 * Holds a response made of a status message and a list of fight records, and converts it to and
 * from the protobuf wire format. The status is written only when non-null, and each record follows
 * as its own tagged, length-prefixed entry. CalculateSize follows the same steps as WriteTo, so
 * the two agree. MergeFrom reads until end of input, merges the status and appends records.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResGetArenaOwnRecords
  /// </summary>
  public sealed class ResGetArenaOwnRecords : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaOwnRecords> _parser = new pb::MessageParser<ResGetArenaOwnRecords>(() => new ResGetArenaOwnRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaOwnRecords> Parser { get { return _parser; } }

    public ResGetArenaOwnRecords() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status field is put on the wire.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FightRecordListFieldNumber = 2;
    /// <summary>
    /// Never null: readonly and created with the message; callers fill it in place.
    /// </summary>
    private readonly pbc::RepeatedField<FightRecordData> fightRecordList_ = new pbc::RepeatedField<FightRecordData>();
    /// <summary>
    /// Tag 18 is field 2, length-delimited, and the codec repeats it before every record.
    /// </summary>
    private static readonly pb::FieldCodec<FightRecordData> _repeated_fightRecordList_codec
        = pb::FieldCodec.ForMessage(18u, global::Gamelogic.FightRecordData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<FightRecordData> FightRecordList {
      get { return fightRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 1 with its nested length, written only when a status exists.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each record is written in list order; none are written if the list is empty.
      fightRecordList_.WriteTo(output, _repeated_fightRecordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // For example, three records of 4 bytes each add 3 × (1 + 1 + 4) = 18.
      size += fightRecordList_.CalculateSize(_repeated_fightRecordList_codec);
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
            // A second status on the wire merges into the first instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each occurrence adds one record after those already in the list.
            fightRecordList_.AddEntriesFrom(input, _repeated_fightRecordList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
