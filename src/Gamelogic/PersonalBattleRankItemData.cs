/*
 * Holds one record of a nested FighterData message, two integer ids and a name, and converts it to
 * and from protobuf wire bytes. WriteTo emits the fields in field-number order, skipping any left
 * at null, 0 or empty. CalculateSize predicts that exact byte count using the same tests.
 * MergeFrom reads tags until the input ends, overwriting scalars and merging into the nested
 * message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class PersonalBattleRankItemData : pb::IMessage {
    private static readonly pb::MessageParser<PersonalBattleRankItemData> _parser = new pb::MessageParser<PersonalBattleRankItemData>(() => new PersonalBattleRankItemData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PersonalBattleRankItemData> Parser { get { return _parser; } }

    public PersonalBattleRankItemData() {
    }

    /// <summary>Field number for the "fighterData" field.</summary>
    public const int FighterDataFieldNumber = 1;
    private global::Gamelogic.FighterData fighterData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FighterData FighterData {
      get { return fighterData_; }
      set {
        fighterData_ = value;
      }
    }

    /// <summary>Field number for the "roomId" field.</summary>
    public const int RoomIdFieldNumber = 2;
    private int roomId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    /// <summary>Field number for the "championRoomName" field.</summary>
    public const int ChampionRoomNameFieldNumber = 3;
    private string championRoomName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ChampionRoomName {
      get { return championRoomName_; }
      set {
        // Null is rejected with an exception, so the field always holds a string, which lets
        // WriteTo and CalculateSize read .Length without a null check.
        championRoomName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sectionId" field.</summary>
    public const int SectionIdFieldNumber = 4;
    private int sectionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SectionId {
      get { return sectionId_; }
      set {
        sectionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (fighterData_ != null) {
        // Tag 10 is (field 1 << 3) | wire type 2, a length-prefixed payload holding the nested
        // message's bytes.
        output.WriteRawTag(10);
        output.WriteMessage(FighterData);
      }
      // A RoomId of 0 is not written at all, so a reader cannot tell an explicit 0 from an absent
      // field; both parse back as 0.
      if (RoomId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RoomId);
      }
      if (ChampionRoomName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ChampionRoomName);
      }
      if (SectionId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SectionId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (fighterData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FighterData);
      }
      if (RoomId != 0) {
        // Each present field costs one tag byte plus its payload: RoomId 300 is a two-byte varint,
        // so 3 bytes. These tests must match WriteTo's exactly, or precomputed length prefixes
        // will be wrong.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      if (ChampionRoomName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChampionRoomName);
      }
      if (SectionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SectionId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted; a scalar field that appears twice is read
      // again, so its last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The nested message is created on first sight and reused afterwards, so a second
            // occurrence of field 1 merges into the first rather than replacing it.
            if (fighterData_ == null) {
              fighterData_ = new global::Gamelogic.FighterData();
            }
            input.ReadMessage(fighterData_);
            break;
          }
          case 16: {
            RoomId = input.ReadInt32();
            break;
          }
          case 26: {
            ChampionRoomName = input.ReadString();
            break;
          }
          case 32: {
            SectionId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
