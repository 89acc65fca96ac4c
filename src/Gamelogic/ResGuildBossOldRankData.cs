/*
 * Response holding a nested ReqStatus, a floor id and a list of RankRecordData as protobuf fields
 * 1 to 3. It uses the same list encoding as ResGuildBossCurRankData but has no MyRank field.
 * WriteTo, CalculateSize and MergeFrom share tags 10, 16 and 26 and must stay consistent.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResGuildBossOldRankData : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    ///状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "FloorId" field.</summary>
    public const int FloorIdFieldNumber = 2;
    private int floorId_;
    /// <summary>
    ///层级id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FloorId {
      get { return floorId_; }
      set {
        floorId_ = value;
      }
    }

    /// <summary>Field number for the "RankRecordList" field.</summary>
    public const int RankRecordListFieldNumber = 3;
    /// <summary>
    /// Tag 26 pairs field 3 with the length-delimited wire type; the same codec drives writing,
    /// sizing and AddEntriesFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.RankRecordData.Parser);
    /// <summary>
    /// Exposed without a setter, so the list object lives as long as the message and is filled in
    /// place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    /// <summary>
    ///当前排行榜数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildBossOldRankData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResGuildBossOldRankData> _parser = new pb::MessageParser<ResGuildBossOldRankData>(() => new ResGuildBossOldRankData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A FloorId of 0 is left out, and a fresh instance parsed from the output keeps 0, so 0
      // cannot be told apart from absent.
      if (FloorId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FloorId);
      }
      // Written last because field 3 is the highest number; an empty list adds nothing.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FloorId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FloorId);
      }
      // Three entries of 8 bytes each add 3 × (1 + 1 + 8) = 30.
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, letting the loop continue until ReadTag returns 0.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            FloorId = input.ReadInt32();
            break;
          }
          case 26: {
            // Appends one entry for each tag-26 field read; earlier contents are kept.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
        }
      }
    }
  }
}
