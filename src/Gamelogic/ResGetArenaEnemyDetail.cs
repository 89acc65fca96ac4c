/*
 * Holds a response made of a status message, one fighter's data and a list of hero entries, and
 * converts it to and from the protobuf wire format. The two single message fields are written only
 * when non-null, and the list is written as one length-prefixed entry per element. CalculateSize
 * tests the same conditions in the same order as WriteTo, so its count matches the bytes written.
 * MergeFrom merges into sub-messages that already exist instead of replacing them, and it appends
 * list entries to what is there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResGetArenaEnemyDetail
  /// </summary>
  public sealed class ResGetArenaEnemyDetail : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaEnemyDetail> _parser = new pb::MessageParser<ResGetArenaEnemyDetail>(() => new ResGetArenaEnemyDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaEnemyDetail> Parser { get { return _parser; } }

    public ResGetArenaEnemyDetail() {
    }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // Null is accepted and means the field is not sent.
        reqStatus_ = value;
      }
    }

    public const int EnemyDataFieldNumber = 2;
    private global::Gamelogic.FighterData enemyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FighterData EnemyData {
      get { return enemyData_; }
      set {
        enemyData_ = value;
      }
    }

    public const int HeroPosListFieldNumber = 3;
    /// <summary>
    /// Created once and readonly, so it is never null; callers change its contents but cannot swap
    /// the list.
    /// </summary>
    private readonly pbc::RepeatedField<ShowUserHeroInfo> heroPosList_ = new pbc::RepeatedField<ShowUserHeroInfo>();
    /// <summary>
    /// 26 is field 3 with wire type 2; the codec puts this tag and a length before every element.
    /// </summary>
    private static readonly pb::FieldCodec<ShowUserHeroInfo> _repeated_heroPosList_codec
        = pb::FieldCodec.ForMessage(26u, global::Gamelogic.ShowUserHeroInfo.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ShowUserHeroInfo> HeroPosList {
      get { return heroPosList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // Field 1, length-delimited; WriteMessage writes the nested size before the nested bytes.
        output.WriteMessage(ReqStatus);
      }
      if (enemyData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(EnemyData);
      }
      // An empty list adds nothing to the output.
      heroPosList_.WriteTo(output, _repeated_heroPosList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // The tag byte, plus the length prefix, plus the nested message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (enemyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyData);
      }
      size += heroPosList_.CalculateSize(_repeated_heroPosList_codec);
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
            // When a status already exists, the new bytes merge into it: fields present in both
            // take the later value, and fields only in the old one stay.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (enemyData_ == null) {
              enemyData_ = new global::Gamelogic.FighterData();
            }
            input.ReadMessage(enemyData_);
            break;
          }
          case 26: {
            // Each tag 26 on the wire adds one element, so two entries become two list items,
            // appended after any already held.
            heroPosList_.AddEntriesFrom(input, _repeated_heroPosList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
