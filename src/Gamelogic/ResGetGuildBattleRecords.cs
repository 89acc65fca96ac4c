/*
 * Response carrying a nested ReqStatus, a list of BattleFightRecordData and one optional
 * BattleGuildRecordData, as protobuf fields 1 to 3. WriteTo and CalculateSize cover the fields in
 * the same order with the same presence tests. MergeFrom fills them from a stream, creating nested
 * objects on demand and appending list entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResGetGuildBattleRecords : pb::IMessage {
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

    /// <summary>Field number for the "FightRecordList" field.</summary>
    public const int FightRecordListFieldNumber = 2;
    /// <summary>
    /// Static codec shared by all instances; tag 18 is field 2 with the length-delimited wire type
    /// and must match case 18 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.BattleFightRecordData> _repeated_fightRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.BattleFightRecordData.Parser);
    /// <summary>
    /// Read-only and never null, so callers change the list through Add, Clear and similar calls
    /// rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.BattleFightRecordData> fightRecordList_ = new pbc::RepeatedField<global::Gamelogic.BattleFightRecordData>();
    /// <summary>
    ///战报列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.BattleFightRecordData> FightRecordList {
      get { return fightRecordList_; }
    }

    /// <summary>Field number for the "EnemyData" field.</summary>
    public const int EnemyDataFieldNumber = 3;
    private global::Gamelogic.BattleGuildRecordData enemyData_;
    /// <summary>
    ///敌对公会信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.BattleGuildRecordData EnemyData {
      get { return enemyData_; }
      set {
        enemyData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetGuildBattleRecords> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResGetGuildBattleRecords> _parser = new pb::MessageParser<ResGetGuildBattleRecords>(() => new ResGetGuildBattleRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes each element as tag 18, a length and the body; an empty list writes nothing, so an
      // empty list and an absent list look the same on the wire.
      fightRecordList_.WriteTo(output, _repeated_fightRecordList_codec);
      if (enemyData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(EnemyData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // For two records of 10 and 20 bytes, this adds (1 + 1 + 10) + (1 + 1 + 20) = 34.
      size += fightRecordList_.CalculateSize(_repeated_fightRecordList_codec);
      if (enemyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyData);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends rather than clears, so merging into an instance that already holds records
            // keeps them and adds the new ones.
            fightRecordList_.AddEntriesFrom(input, _repeated_fightRecordList_codec);
            break;
          }
          case 26: {
            // EnemyData stays null unless tag 26 appears, so readers must check for null before
            // using it.
            if (enemyData_ == null) {
              enemyData_ = new global::Gamelogic.BattleGuildRecordData();
            }
            input.ReadMessage(enemyData_);
            break;
          }
        }
      }
    }
  }
}
