/*
 * Serializes a list of BattleTeamData entries together with an int32 Status into protobuf wire
 * format and reads it back. WriteTo sends the list first through its codec and then Status only
 * when it is nonzero. MergeFrom accepts the two in any order and skips unknown tags, and
 * CalculateSize mirrors WriteTo so the size matches the bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqSetAdvArenaFighters : pb::IMessage {
    private static readonly pb::MessageParser<ReqSetAdvArenaFighters> _parser = new pb::MessageParser<ReqSetAdvArenaFighters>(() => new ReqSetAdvArenaFighters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSetAdvArenaFighters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<BattleTeamData> TeamList {
      get { return teamList_; }
    }

    /// <summary>Field number for the "TeamList" field.</summary>
    public const int TeamListFieldNumber = 1;
    /// <summary>
    /// Owned by the message and never reassigned; it is filled through TeamList.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.BattleTeamData> teamList_ = new pbc::RepeatedField<global::Gamelogic.BattleTeamData>();
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so every team is a separate length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.BattleTeamData> _repeated_teamList_codec
        = pb::FieldCodec.ForMessage(10, global::Gamelogic.BattleTeamData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 2;
    private int status_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      teamList_.WriteTo(output, _repeated_teamList_codec);
      if (Status != 0) {
        // Tag 16 is field 2 as a varint: (2 << 3) | 0 = 16. A Status of 0 is not sent and reads
        // back as 0.
        output.WriteRawTag(16);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Adds one tag byte, a length varint and the body for each team; an empty list adds 0.
      size += teamList_.CalculateSize(_repeated_teamList_codec);
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
            // Appends one team for each tag-10 record; entries already in the list stay.
            teamList_.AddEntriesFrom(input, _repeated_teamList_codec);
            break;
          }
          case 16: {
            // A later Status record overwrites an earlier one.
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
