/*
 * Carries a ReqStatus message, a GetReward message, score changes and totals for two sides, two
 * names, two head icons, a win flag and two more integers, and converts them to and from the
 * Protocol Buffers wire format. WriteTo writes only fields that differ from their default (null,
 * zero, empty or false). CalculateSize counts exactly those bytes. MergeFrom reads tags until the
 * input ends. Nested messages are merged into any existing instance, while scalars and strings
 * take the last value read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 获取进阶竞技场比赛结果
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResGetAdvArenaMatchResult : pb::IMessage {
    /// <summary>
    /// Shared parser; its factory yields a fresh instance with null nested messages, empty strings
    /// and zero numbers before MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<ResGetAdvArenaMatchResult> _parser = new pb::MessageParser<ResGetAdvArenaMatchResult>(() => new ResGetAdvArenaMatchResult());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates an instance only
    /// when tag 10 appears.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "GetReward" field.</summary>
    public const int GetRewardFieldNumber = 2;
    private global::Gamelogic.GetReward getReward_;

    /// <summary>Field number for the "MyScoreDelta" field.</summary>
    public const int MyScoreDeltaFieldNumber = 3;
    private int myScoreDelta_;

    /// <summary>Field number for the "EnemyScoreDelta" field.</summary>
    public const int EnemyScoreDeltaFieldNumber = 4;
    private int enemyScoreDelta_;

    /// <summary>Field number for the "MyScore" field.</summary>
    public const int MyScoreFieldNumber = 5;
    private int myScore_;

    /// <summary>Field number for the "EnemyScore" field.</summary>
    public const int EnemyScoreFieldNumber = 6;
    private int enemyScore_;

    /// <summary>Field number for the "MyName" field.</summary>
    public const int MyNameFieldNumber = 7;
    /// <summary>
    /// Strings start empty rather than null, and the setters reject null. This means the Length
    /// checks in WriteTo and CalculateSize never meet a null reference.
    /// </summary>
    private string myName_ = "";

    /// <summary>Field number for the "EnemyName" field.</summary>
    public const int EnemyNameFieldNumber = 8;
    private string enemyName_ = "";

    /// <summary>Field number for the "MyHeadIcon" field.</summary>
    public const int MyHeadIconFieldNumber = 9;
    private string myHeadIcon_ = "";

    /// <summary>Field number for the "EnemyHeadIcon" field.</summary>
    public const int EnemyHeadIconFieldNumber = 10;
    private string enemyHeadIcon_ = "";

    /// <summary>Field number for the "IsWin" field.</summary>
    public const int IsWinFieldNumber = 11;
    private bool isWin_;

    /// <summary>Field number for the "MatchResult" field.</summary>
    public const int MatchResultFieldNumber = 12;
    private int matchResult_;

    /// <summary>Field number for the "BattleStatus" field.</summary>
    public const int BattleStatusFieldNumber = 13;
    private int battleStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGetAdvArenaMatchResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGetAdvArenaMatchResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// The setter accepts null, which drops the field from the output. A non-null instance is
    /// stored by reference, so later changes to it show up when this message is written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MyScoreDelta {
      get { return myScoreDelta_; }
      set {
        myScoreDelta_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int EnemyScoreDelta {
      get { return enemyScoreDelta_; }
      set {
        enemyScoreDelta_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int EnemyScore {
      get { return enemyScore_; }
      set {
        enemyScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string MyName {
      get { return myName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. Assign an empty string instead to
        // clear the field, which then is omitted on write.
        myName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string MyHeadIcon {
      get { return myHeadIcon_; }
      set {
        myHeadIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string EnemyHeadIcon {
      get { return enemyHeadIcon_; }
      set {
        enemyHeadIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsWin {
      get { return isWin_; }
      set {
        isWin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MatchResult {
      get { return matchResult_; }
      set {
        matchResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int BattleStatus {
      get { return battleStatus_; }
      set {
        battleStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): 1*8+2 = 10. WriteMessage writes the
      // nested message's size as a varint before its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GetReward);
      }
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
      // Strings also use wire type 2, so MyName's tag is 7*8+2 = 58. An empty string is skipped
      // just like a zero number.
      if (MyName.Length != 0) {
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
      // Tag 88 is field 11 with wire type 0: 11*8 = 88. False is never written, so a reader sees a
      // missing field and keeps its default of false.
      if (IsWin != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsWin);
      }
      if (MatchResult != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(MatchResult);
      }
      if (BattleStatus != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(BattleStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize includes the nested message's own length prefix. For example, a
        // ReqStatus whose CalculateSize is 5 adds 1 + 1 + 5 = 7 here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      if (MyScoreDelta != 0) {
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
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. A 4-character ASCII
        // name adds 1 + 1 + 4 = 6, while non-ASCII characters take more than one byte each.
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
        // A bool is one tag byte plus one varint byte, and true always encodes as a single byte,
        // so no size call is needed.
        size += 1 + 1;
      }
      if (MatchResult != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MatchResult);
      }
      if (BattleStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The instance is created lazily and then reused. If tag 10 appears twice, the second
            // occurrence is merged field by field into the first rather than replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
          case 24: {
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
            // Assigning through the property runs the null check. A string tag repeated in the
            // input leaves only its last value.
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
          case 96: {
            MatchResult = input.ReadInt32();
            break;
          }
          // Tag 104 is field 13 with varint wire type: 13*8 = 104. It is still a single byte,
          // which the 1 + size terms in CalculateSize rely on.
          case 104: {
            BattleStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
