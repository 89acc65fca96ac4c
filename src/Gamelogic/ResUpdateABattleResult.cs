/*
 * Battle-result response carrying request status, a reward message, score changes and totals for
 * both players, both names and head icons, and a win flag, as protobuf fields 1 to 11. Every field
 * is optional on the wire: zero numbers, empty strings, false and null messages are left out, and
 * absent fields keep the defaults of a fresh object. String setters reject null through
 * CheckNotNull, so the Length checks in WriteTo and CalculateSize need no null test. The two
 * embedded messages are created on demand in MergeFrom and merged into if their tag repeats.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  public sealed class ResUpdateABattleResult : pb::IMessage {
    private static readonly pb::MessageParser<ResUpdateABattleResult> _parser = new pb::MessageParser<ResUpdateABattleResult>(() => new ResUpdateABattleResult());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResUpdateABattleResult> Parser { get { return _parser; } }

    /// <summary>
    /// 通用请求验证信息
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int GetRewardFieldNumber = 2;
    private global::Gamelogic.GetReward getReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    /// <summary>
    /// Deltas are signed int32 values encoded as plain varints, so a negative delta such as -5
    /// takes ten bytes plus the tag, where 5 would take one.
    /// </summary>
    public const int MyScoreDeltaFieldNumber = 3;
    private int myScoreDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScoreDelta {
      get { return myScoreDelta_; }
      set {
        myScoreDelta_ = value;
      }
    }

    /// <summary>
    /// A delta of 0 cannot be told apart from an absent delta after decoding.
    /// </summary>
    public const int EnemyScoreDeltaFieldNumber = 4;
    private int enemyScoreDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnemyScoreDelta {
      get { return enemyScoreDelta_; }
      set {
        enemyScoreDelta_ = value;
      }
    }

    public const int MyScoreFieldNumber = 5;
    private int myScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }

    public const int EnemyScoreFieldNumber = 6;
    private int enemyScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnemyScore {
      get { return enemyScore_; }
      set {
        enemyScore_ = value;
      }
    }

    public const int MyNameFieldNumber = 7;
    /// <summary>
    /// Each of the four string fields starts as an empty string, so the Length tests work before
    /// any value is set.
    /// </summary>
    private string myName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyName {
      get { return myName_; }
      set {
        myName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int EnemyNameFieldNumber = 8;
    private string enemyName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int MyHeadIconFieldNumber = 9;
    private string myHeadIcon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyHeadIcon {
      get { return myHeadIcon_; }
      set {
        myHeadIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int EnemyHeadIconFieldNumber = 10;
    private string enemyHeadIcon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyHeadIcon {
      get { return enemyHeadIcon_; }
      set {
        enemyHeadIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field numbers up to 15 fit in a one-byte tag, which is why every size term below starts with
    /// 1.
    /// </summary>
    public const int IsWinFieldNumber = 11;
    private bool isWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsWin {
      get { return isWin_; }
      set {
        isWin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GetReward);
      }
      // A score delta of 0 is not sent, because the receiver reads 0 from the default anyway.
      if (MyScoreDelta != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MyScoreDelta);
      }
      if (EnemyScoreDelta != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(EnemyScoreDelta);
      }
      if (MyScore != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MyScore);
      }
      if (EnemyScore != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(EnemyScore);
      }
      if (MyName.Length != 0) {
        // Tags 58 to 82 are fields 7 to 10 with length-delimited wire type. Each step of 8 in the
        // tag is one field number.
        output.WriteRawTag(58);
        output.WriteString(MyName);
      }
      if (EnemyName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(EnemyName);
      }
      if (MyHeadIcon.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(MyHeadIcon);
      }
      if (EnemyHeadIcon.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(EnemyHeadIcon);
      }
      if (IsWin != false) {
        // Tag 88 is field 11 shifted left three bits, combined with varint wire type 0.
        output.WriteRawTag(88);
        output.WriteBool(IsWin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      if (MyScoreDelta != 0) {
        // For a MyScoreDelta of 150 the varint needs two bytes, so this adds 1 + 2 = 3. For -1 it
        // adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScoreDelta);
      }
      if (EnemyScoreDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyScoreDelta);
      }
      if (MyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScore);
      }
      if (EnemyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyScore);
      }
      if (MyName.Length != 0) {
        // The string size includes its length prefix and UTF-8 byte count, so a name of 4 ASCII
        // characters adds 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyName);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      if (MyHeadIcon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyHeadIcon);
      }
      if (EnemyHeadIcon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyHeadIcon);
      }
      if (IsWin != false) {
        // A true flag costs one tag byte and one value byte.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are skipped, and their data is lost if the object is written
            // again.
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
            // Created only when field 2 arrives, so an absent reward stays null after decoding,
            // and readers of GetReward have to allow for null.
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
          case 24: {
            // Each scalar case overwrites the property, so if a tag repeats, the last value wins.
            MyScoreDelta = input.ReadInt32();
            break;
          }
          case 32: {
            EnemyScoreDelta = input.ReadInt32();
            break;
          }
          case 40: {
            MyScore = input.ReadInt32();
            break;
          }
          case 48: {
            EnemyScore = input.ReadInt32();
            break;
          }
          case 58: {
            // Assigning through the property keeps the non-null guarantee, and a zero-length
            // string on the wire arrives as an empty string.
            MyName = input.ReadString();
            break;
          }
          case 66: {
            EnemyName = input.ReadString();
            break;
          }
          case 74: {
            MyHeadIcon = input.ReadString();
            break;
          }
          case 82: {
            EnemyHeadIcon = input.ReadString();
            break;
          }
          case 88: {
            IsWin = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion
