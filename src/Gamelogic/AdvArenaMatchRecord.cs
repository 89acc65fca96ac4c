/*
 * Describes a match between two users as two user-id strings, an int32 result and a list of
 * DetailRecordData entries, and serializes it with protobuf. Each DetailRecordData nests an
 * optional FightRecordData and two ReplayUserHeroInfo lists, AheroInfoList and BheroInfoList.
 * Encoding therefore descends from the outer WriteTo through the list codec into each entry's own
 * WriteTo, and sizing follows the same path through CalculateSize. Scalars are skipped when they
 * hold their default, and MergeFrom overwrites scalars while appending list entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class AdvArenaMatchRecord : pb::IMessage {
    private static readonly pb::MessageParser<AdvArenaMatchRecord> _parser = new pb::MessageParser<AdvArenaMatchRecord>(() => new AdvArenaMatchRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdvArenaMatchRecord> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AUserId {
      get { return aUserId_; }
      set {
        // CheckNotNull rejects null with ArgumentNullException, leaving "" as the only way to
        // express an unset id.
        aUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AUserId" field.</summary>
    public const int AUserIdFieldNumber = 1;
    private string aUserId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BUserId {
      get { return bUserId_; }
      set {
        bUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "BUserId" field.</summary>
    public const int BUserIdFieldNumber = 2;
    /// <summary>
    /// Starts as "", so a fresh record writes no id bytes for either user.
    /// </summary>
    private string bUserId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "Result" field.</summary>
    public const int ResultFieldNumber = 3;
    /// <summary>
    /// No range check is made on Result; 0 is the default and is not written, so a receiver cannot
    /// tell a 0 result from an absent one.
    /// </summary>
    private int result_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<global::Gamelogic.AdvArenaMatchRecord.Types.DetailRecordData> RecordList {
      get { return recordList_; }
    }

    /// <summary>Field number for the "RecordList" field.</summary>
    public const int RecordListFieldNumber = 4;
    private readonly pbc::RepeatedField<global::Gamelogic.AdvArenaMatchRecord.Types.DetailRecordData> recordList_ = new pbc::RepeatedField<global::Gamelogic.AdvArenaMatchRecord.Types.DetailRecordData>();
    /// <summary>
    /// Tag 34 is field 4 with wire type 2: (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.AdvArenaMatchRecord.Types.DetailRecordData> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.AdvArenaMatchRecord.Types.DetailRecordData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order: the two ids (tags 10 and 18), then Result (tag 24, a
      // varint), then every detail entry.
      if (AUserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AUserId);
      }
      if (BUserId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(BUserId);
      }
      if (Result != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Result);
      }
      // Each entry is preceded by tag 34 and its own length, which the codec takes from that
      // entry's CalculateSize.
      recordList_.WriteTo(output, _repeated_recordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree with WriteTo byte for byte, since a parent that embeds this message writes this
      // value as its length prefix.
      int size = 0;
      if (AUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AUserId);
      }
      if (BUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BUserId);
      }
      if (Result != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
      }
      // Covers the tag byte, the length varint and the body of every detail entry.
      size += recordList_.CalculateSize(_repeated_recordList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0 at the end of input; unknown tags fall to the default branch
      // and are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            AUserId = input.ReadString();
            break;
          }
          case 18: {
            BUserId = input.ReadString();
            break;
          }
          case 24: {
            Result = input.ReadInt32();
            break;
          }
          case 34: {
            // Appends, so merging the same bytes into one instance twice doubles the list.
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the AdvArenaMatchRecord message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One detail entry of a match, made of an optional fight record and two hero lists, encoded
      /// with the same tag scheme as the outer message.
      /// </summary>
      public sealed class DetailRecordData : pb::IMessage {
        private static readonly pb::MessageParser<DetailRecordData> _parser = new pb::MessageParser<DetailRecordData>(() => new DetailRecordData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<DetailRecordData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FightRecordData FightRecord {
          get { return fightRecord_; }
          set {
            // No null check is made, so assigning null clears the record and it is then left out
            // of the output.
            fightRecord_ = value;
          }
        }

        /// <summary>Field number for the "FightRecord" field.</summary>
        public const int FightRecordFieldNumber = 1;
        /// <summary>
        /// Null means the fight record is absent; WriteTo and CalculateSize test this backing field
        /// directly.
        /// </summary>
        private global::Gamelogic.FightRecordData fightRecord_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.Collections.RepeatedField<ReplayUserHeroInfo> AheroInfoList {
          get { return aheroInfoList_; }
        }

        /// <summary>Field number for the "AheroInfoList" field.</summary>
        public const int AheroInfoListFieldNumber = 2;
        private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> aheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
        /// <summary>
        /// Tags 18 and 26 are fields 2 and 3 with wire type 2, so the two hero lists stay separate
        /// on the wire even though they hold the same element type.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_aheroInfoList_codec
            = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.Collections.RepeatedField<ReplayUserHeroInfo> BheroInfoList {
          get { return bheroInfoList_; }
        }

        /// <summary>Field number for the "BheroInfoList" field.</summary>
        public const int BheroInfoListFieldNumber = 3;
        private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> bheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
        private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_bheroInfoList_codec
            = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Only a non-null record is written, as tag 10, a length varint and then its body.
          if (fightRecord_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(FightRecord);
          }
          aheroInfoList_.WriteTo(output, _repeated_aheroInfoList_codec);
          bheroInfoList_.WriteTo(output, _repeated_bheroInfoList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (fightRecord_ != null) {
            // The 1 is the tag byte; ComputeMessageSize adds the length prefix to the nested
            // record's own size.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(FightRecord);
          }
          size += aheroInfoList_.CalculateSize(_repeated_aheroInfoList_codec);
          size += bheroInfoList_.CalculateSize(_repeated_bheroInfoList_codec);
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
                // The record is created on the first tag 10 only. A later tag 10 merges into the
                // record already built instead of replacing it, as protobuf merges repeated
                // singular message fields.
                if (fightRecord_ == null) {
                  fightRecord_ = new global::Gamelogic.FightRecordData();
                }
                // ReadMessage reads a length and confines parsing of the nested record to that
                // many bytes.
                input.ReadMessage(fightRecord_);
                break;
              }
              case 18: {
                aheroInfoList_.AddEntriesFrom(input, _repeated_aheroInfoList_codec);
                break;
              }
              case 26: {
                // Both hero lists append, so neither list is cleared before new entries are added.
                bheroInfoList_.AddEntriesFrom(input, _repeated_bheroInfoList_codec);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
