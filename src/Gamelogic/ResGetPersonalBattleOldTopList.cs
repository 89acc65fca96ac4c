/*
 * Holds a status message, a list of PersonalBattleRankItemData records and a group id, and
 * converts them to and from protobuf wire bytes. WriteTo emits status, list and id in field-number
 * order, skipping defaults, and CalculateSize counts the same bytes. MergeFrom reads tags until
 * the input ends, merging the status and appending one record per tag 18. Each record is parsed by
 * that record type's own MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResGetPersonalBattleOldTopList : pb::IMessage {
    private static readonly pb::MessageParser<ResGetPersonalBattleOldTopList> _parser = new pb::MessageParser<ResGetPersonalBattleOldTopList>(() => new ResGetPersonalBattleOldTopList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetPersonalBattleOldTopList> Parser { get { return _parser; } }

    public ResGetPersonalBattleOldTopList() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "personalBattleRankItem" field.</summary>
    public const int PersonalBattleRankItemFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (field 2 &lt;&lt; 3) | wire type 2; the codec reuses
    /// PersonalBattleRankItemData.Parser for each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.PersonalBattleRankItemData> _repeated_personalBattleRankItem_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.PersonalBattleRankItemData.Parser);
    /// <summary>
    /// Readonly and setter-less, so the list is never null and is filled in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.PersonalBattleRankItemData> personalBattleRankItem_ = new pbc::RepeatedField<global::Gamelogic.PersonalBattleRankItemData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PersonalBattleRankItemData> PersonalBattleRankItem {
      get { return personalBattleRankItem_; }
    }

    /// <summary>Field number for the "groupId" field.</summary>
    public const int GroupIdFieldNumber = 3;
    private int groupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each record becomes tag 18, its length and its bytes, in list order; an empty list adds
      // nothing.
      personalBattleRankItem_.WriteTo(output, _repeated_personalBattleRankItem_codec);
      if (GroupId != 0) {
        // Tag 24 is (field 3 << 3) | varint wire type 0; GroupId 0 is omitted.
        output.WriteRawTag(24);
        output.WriteInt32(GroupId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // A record with only RoomId 300 is 3 bytes, so it adds 1 tag + 1 length + 3 = 5 bytes per
      // entry.
      size += personalBattleRankItem_.CalculateSize(_repeated_personalBattleRankItem_codec);
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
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
            // The status is created once, and later field-1 occurrences merge into it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends a record per occurrence without clearing earlier ones, so merging twice
            // concatenates the lists.
            personalBattleRankItem_.AddEntriesFrom(input, _repeated_personalBattleRankItem_codec);
            break;
          }
          case 24: {
            GroupId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
