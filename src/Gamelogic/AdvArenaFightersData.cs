/*
 * Carries two lists of nested messages, AdvArenaTeam entries and TechRecord entries, to and from
 * the protobuf wire format. Each list has a static codec that fixes its tag and knows how to parse
 * its element type. WriteTo, CalculateSize and MergeFrom hand all list work to those codecs. There
 * are no scalar fields, so a message with both lists empty writes zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 获得玩家战斗队伍
  /// </summary>
  public sealed class AdvArenaFightersData : pb::IMessage {
    private static readonly pb::MessageParser<AdvArenaFightersData> _parser = new pb::MessageParser<AdvArenaFightersData>(() => new AdvArenaFightersData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdvArenaFightersData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<AdvArenaTeam> TeamList {
      // Read-only, and the backing field is readonly, so callers add, remove or clear entries on
      // this list rather than assigning a new one.
      get { return teamList_; }
    }

    /// <summary>Field number for the "TeamList" field.</summary>
    public const int TeamListFieldNumber = 1;
    private readonly pbc::RepeatedField<global::Gamelogic.AdvArenaTeam> teamList_ = new pbc::RepeatedField<global::Gamelogic.AdvArenaTeam>();
    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each team goes out as its own tag, length and body, one
    /// after another.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.AdvArenaTeam> _repeated_teamList_codec
        = pb::FieldCodec.ForMessage(10, global::Gamelogic.AdvArenaTeam.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<TechRecord> TechList {
      get { return techList_; }
    }

    /// <summary>Field number for the "TechList" field.</summary>
    public const int TechListFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> techList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_techList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.TechRecord.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Teams are written before tech records, each list in its own order; an empty list
      // contributes nothing.
      teamList_.WriteTo(output, _repeated_teamList_codec);
      techList_.WriteTo(output, _repeated_techList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each list's size covers, for every element, one tag byte, a length varint and the
      // element's own CalculateSize.
      size += teamList_.CalculateSize(_repeated_teamList_codec);
      size += techList_.CalculateSize(_repeated_techList_codec);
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
            // Appends one parsed team per tag-10 record, so entries from repeated records or from
            // several merged buffers accumulate rather than replace.
            teamList_.AddEntriesFrom(input, _repeated_teamList_codec);
            break;
          }
          case 18: {
            // Tag 18 is field 2 with wire type 2 and appends TechRecord entries the same way.
            techList_.AddEntriesFrom(input, _repeated_techList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
