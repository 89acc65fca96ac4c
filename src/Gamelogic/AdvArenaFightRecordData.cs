/*
 * Holds one fight entry of seven scalar fields and converts it to and from the protobuf binary
 * wire format. WriteTo emits each field only when it differs from its default (0, empty string or
 * false). CalculateSize adds up exactly the bytes WriteTo will emit, and MergeFrom reads tags
 * until the input ends and overwrites the matching property. The static Parser builds an empty
 * instance through its factory lambda and fills it by MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class AdvArenaFightRecordData : pb::IMessage {
    /// <summary>
    /// Shared by every parse of this type; the factory lambda hands each parse a new instance, so
    /// parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<AdvArenaFightRecordData> _parser = new pb::MessageParser<AdvArenaFightRecordData>(() => new AdvArenaFightRecordData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdvArenaFightRecordData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordId {
      get { return recordId_; }
      set {
        recordId_ = value;
      }
    }

    /// <summary>Field number for the "RecordId" field.</summary>
    public const int RecordIdFieldNumber = 1;
    private int recordId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyIconId {
      get { return enemyIconId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so an unset string stays "" and
        // WriteTo and CalculateSize can test Length with no null check.
        enemyIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EnemyIconId" field.</summary>
    public const int EnemyIconIdFieldNumber = 2;
    /// <summary>
    /// Starting at "" means an untouched icon id costs no bytes on the wire and reads back as "".
    /// </summary>
    private string enemyIconId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EnemyName" field.</summary>
    public const int EnemyNameFieldNumber = 3;
    private string enemyName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SencondAgo {
      get { return sencondAgo_; }
      set {
        sencondAgo_ = value;
      }
    }

    /// <summary>Field number for the "SencondAgo" field.</summary>
    public const int SencondAgoFieldNumber = 4;
    private int sencondAgo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FightResult {
      get { return fightResult_; }
      set {
        fightResult_ = value;
      }
    }

    /// <summary>Field number for the "FightResult" field.</summary>
    public const int FightResultFieldNumber = 5;
    private bool fightResult_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreDelta {
      get { return scoreDelta_; }
      set {
        scoreDelta_ = value;
      }
    }

    /// <summary>Field number for the "ScoreDelta" field.</summary>
    public const int ScoreDeltaFieldNumber = 6;
    private int scoreDelta_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyWinCount {
      get { return myWinCount_; }
      set {
        myWinCount_ = value;
      }
    }

    /// <summary>Field number for the "MyWinCount" field.</summary>
    public const int MyWinCountFieldNumber = 7;
    private int myWinCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits plus the wire type. RecordId is field
      // 1 as a varint, so (1 << 3) | 0 = 8. A zero value writes nothing and still reads back as 0.
      if (RecordId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RecordId);
      }
      if (EnemyIconId.Length != 0) {
        // Strings use wire type 2 (length-delimited), so field 2 gives (2 << 3) | 2 = 18.
        // WriteString puts the UTF-8 byte length before the bytes.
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
      // Only true is written, as tag 40 ((5 << 3) | 0) plus one byte; false is the default and is
      // left out entirely.
      if (FightResult != false) {
        output.WriteRawTag(40);
        output.WriteBool(FightResult);
      }
      // ScoreDelta is a plain int32, so a negative delta such as -5 is sign-extended and takes ten
      // varint bytes instead of one.
      if (ScoreDelta != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ScoreDelta);
      }
      if (MyWinCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MyWinCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo check for check, because a parent writing this as a nested message
      // prefixes it with this sum as its length. Every field number here is 1 to 7, so each tag is
      // below 128 and fits in one byte, hence the leading 1.
      int size = 0;
      if (RecordId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordId);
      }
      if (EnemyIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      if (SencondAgo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SencondAgo);
      }
      if (FightResult != false) {
        // One tag byte plus one byte for the varint encoding of true.
        size += 1 + 1;
      }
      if (ScoreDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreDelta);
      }
      if (MyWinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyWinCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A tag seen twice simply
      // overwrites the earlier value, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with other field numbers or wire types are skipped instead of failing the
            // parse, so a sender may include fields this type does not declare.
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
          case 56: {
            MyWinCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
