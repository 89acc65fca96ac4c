/*
 * Carries two integer ids, a section and a room, and converts them to and from protobuf wire
 * bytes. Both are plain varint fields, so WriteTo, CalculateSize and MergeFrom each handle exactly
 * two tags. A zero id is neither written nor distinguishable from an absent one after parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqGetPersonalBattleOldTopDetail : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetPersonalBattleOldTopDetail> _parser = new pb::MessageParser<ReqGetPersonalBattleOldTopDetail>(() => new ReqGetPersonalBattleOldTopDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetPersonalBattleOldTopDetail> Parser { get { return _parser; } }

    public ReqGetPersonalBattleOldTopDetail() {
    }

    /// <summary>Field number for the "sectionId" field.</summary>
    public const int SectionIdFieldNumber = 1;
    private int sectionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SectionId {
      get { return sectionId_; }
      set {
        sectionId_ = value;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SectionId != 0) {
        // Tag 8 is (field 1 << 3) | wire type 0, a varint; RoomId below uses 16 for field 2.
        output.WriteRawTag(8);
        output.WriteInt32(SectionId);
      }
      if (RoomId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RoomId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SectionId != 0) {
        // For example SectionId 5 and RoomId 1000 give 1+1 plus 1+2, a total of 5 bytes; an
        // all-default message is 0 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SectionId);
      }
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not stored, so re-serializing this object drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            SectionId = input.ReadInt32();
            break;
          }
          case 16: {
            RoomId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
