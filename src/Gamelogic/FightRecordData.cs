/*
 * Carries one fight record as a protobuf message of six scalar fields: an int32 number, two
 * strings, an int32 seconds count, a bool result and an int32 score change. WriteTo and
 * CalculateSize walk the same fields in the same order and both skip default values (0, "" and
 * false), so the size reported matches the bytes written. MergeFrom reverses the process tag by
 * tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 战斗记录详细
  /// </summary>
  public sealed class FightRecordData : pb::IMessage {
    private static readonly pb::MessageParser<FightRecordData> _parser = new pb::MessageParser<FightRecordData>(() => new FightRecordData());

    /// <summary>
    /// 编号
    /// </summary>
    public const int RecordIdFieldNumber = 1;
    private int recordId_;
    /// <summary>
    /// 他人头像编号
    /// </summary>
    public const int EnemyIconIdFieldNumber = 2;
    private string enemyIconId_ = "";
    /// <summary>
    /// 他人名字
    /// </summary>
    public const int EnemyNameFieldNumber = 3;
    private string enemyName_ = "";
    /// <summary>
    /// 多少秒之前
    /// </summary>
    public const int SencondAgoFieldNumber = 4;
    private int sencondAgo_;
    /// <summary>
    /// 战斗胜利
    /// </summary>
    public const int FightResultFieldNumber = 5;
    private bool fightResult_;
    /// <summary>
    /// 增减
    /// </summary>
    public const int ScoreDeltaFieldNumber = 6;
    private int scoreDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FightRecordData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordId {
      get { return recordId_; }
      set {
        recordId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyIconId {
      get { return enemyIconId_; }
      set {
        // CheckNotNull throws on null, and the fields start as "". The string fields are therefore
        // never null, so the Length checks in WriteTo and CalculateSize cannot fail.
        enemyIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SencondAgo {
      get { return sencondAgo_; }
      set {
        sencondAgo_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FightResult {
      get { return fightResult_; }
      set {
        fightResult_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreDelta {
      get { return scoreDelta_; }
      set {
        scoreDelta_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RecordId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RecordId);
      }
      // Tag 18 is field 2 with wire type 2 (2 << 3 | 2): a varint byte length followed by the
      // UTF-8 bytes. An empty string is not written at all.
      if (EnemyIconId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(EnemyName);
      }
      if (SencondAgo != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SencondAgo);
      }
      // Only true is written, as tag 40 (field 5, varint) followed by one byte.
      if (FightResult != false) {
        output.WriteRawTag(40);
        output.WriteBool(FightResult);
      }
      if (ScoreDelta != 0) {
        output.WriteRawTag(48);
        // A negative delta is sign-extended to ten varint bytes; -5 takes tag 48 plus ten bytes,
        // 11 in total, and CalculateSize counts the same.
        output.WriteInt32(ScoreDelta);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RecordId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordId);
      }
      if (EnemyIconId.Length != 0) {
        // ComputeStringSize includes the length prefix: "abc" gives 1 + 3 = 4, plus 1 for the tag
        // makes 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      if (SencondAgo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SencondAgo);
      }
      if (FightResult != false) {
        // One tag byte plus the single varint byte that encodes true.
        size += 1 + 1;
      }
      if (ScoreDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreDelta);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input. Field order in the input does not matter,
      // and if a field appears twice the later value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with an unknown field number or an unexpected wire type land here and are
            // skipped, so a record sent with extra fields still parses.
            input.SkipLastField();
            break;
          case 8: {
            RecordId = input.ReadInt32();
            break;
          }
          case 18: {
            EnemyIconId = input.ReadString();
            break;
          }
          case 26: {
            EnemyName = input.ReadString();
            break;
          }
          case 32: {
            SencondAgo = input.ReadInt32();
            break;
          }
          case 40: {
            FightResult = input.ReadBool();
            break;
          }
          case 48: {
            ScoreDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
