/*
 * Holds one fight record as a protobuf message with eight scalar fields: a record id, each side's
 * icon id and name, a result flag, a score change and an attack flag. WriteTo and CalculateSize
 * walk the fields in the same order and skip any field at its default (0, false or empty string),
 * so a default record serializes to zero bytes, and the two methods must stay in step. MergeFrom
 * reads tags until the stream ends, assigns each known field and skips any other tag.
 */
using pb = global::Google.Protobuf;
namespace Gamelogic {

  public sealed class BattleFightRecordData : pb::IMessage {
    /// <summary>
    /// Parser builds each message from this factory, so every parse starts from a fresh instance
    /// with all defaults before MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<BattleFightRecordData> _parser = new pb::MessageParser<BattleFightRecordData>(() => new BattleFightRecordData());

    public const int RecordIdFieldNumber = 1;
    private int recordId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordId {
      get { return recordId_; }
      set {
        recordId_ = value;
      }
    }
    public const int SelfIconIdFieldNumber = 2;
    private string selfIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SelfIconId {
      get { return selfIconId_; }
      set {
        // CheckNotNull throws on null, so the string fields are never null and the Length checks
        // in WriteTo and CalculateSize cannot fault.
        selfIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int SelfNameFieldNumber = 3;
    private string selfName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SelfName {
      get { return selfName_; }
      set {
        selfName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int EnemyIconIdFieldNumber = 4;
    private string enemyIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyIconId {
      get { return enemyIconId_; }
      set {
        enemyIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int EnemyNameFieldNumber = 5;
    private string enemyName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>
    /// The wire tag for this field is (7 &lt;&lt; 3) | 0 = 56, the constant used in all three
    /// methods below; changing a field number means changing its tag in each of them.
    /// </summary>
    public const int FightResultFieldNumber = 7;
    private bool fightResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FightResult {
      get { return fightResult_; }
      set {
        fightResult_ = value;
      }
    }
    public const int ScoreDeltaFieldNumber = 8;
    private int scoreDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreDelta {
      get { return scoreDelta_; }
      set {
        scoreDelta_ = value;
      }
    }
    public const int IsMyAttackFieldNumber = 9;
    private bool isMyAttack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMyAttack {
      get { return isMyAttack_; }
      set {
        isMyAttack_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BattleFightRecordData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RecordId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RecordId);
      }
      // Strings use wire type 2, so field 2 gets tag (2 << 3) | 2 = 18, and the value goes out as
      // a length prefix followed by UTF-8 bytes.
      if (SelfIconId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SelfIconId);
      }
      if (SelfName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SelfName);
      }
      if (EnemyIconId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(EnemyName);
      }
      if (FightResult != false) {
        output.WriteRawTag(56);
        output.WriteBool(FightResult);
      }
      // A negative ScoreDelta is still written, as a sign-extended varint of ten bytes.
      if (ScoreDelta != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(ScoreDelta);
      }
      if (IsMyAttack != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsMyAttack);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RecordId != 0) {
        // Each term is one tag byte plus the value's varint size; every field number here is below
        // 16, so every tag fits in one byte. A RecordId of 300 needs two varint bytes, so it adds
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordId);
      }
      if (SelfIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SelfIconId);
      }
      if (SelfName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SelfName);
      }
      if (EnemyIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      if (FightResult != false) {
        // A bool varint takes one byte, so a true flag adds one tag byte plus one value byte, 2 in
        // all.
        size += 1 + 1;
      }
      if (ScoreDelta != 0) {
        // A ScoreDelta of -5 is sign-extended to ten varint bytes, so it adds 1 + 10 = 11 here,
        // matching what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreDelta);
      }
      if (IsMyAttack != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; if a tag repeats, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with no case, including a known field number sent with another wire type, are
            // skipped rather than rejected, so extra data does not fail the parse.
            input.SkipLastField();
            break;
          case 8: {
            RecordId = input.ReadInt32();
            break;
          }
          case 18: {
            SelfIconId = input.ReadString();
            break;
          }
          case 26: {
            SelfName = input.ReadString();
            break;
          }
          case 34: {
            EnemyIconId = input.ReadString();
            break;
          }
          case 42: {
            EnemyName = input.ReadString();
            break;
          }
          case 56: {
            FightResult = input.ReadBool();
            break;
          }
          case 64: {
            ScoreDelta = input.ReadInt32();
            break;
          }
          case 72: {
            IsMyAttack = input.ReadBool();
            break;
          }
        }
      }
    }
  }
}
