/*
 * Holds a player's strings, counters, a start time and a nested money record, and moves them to
 * and from protocol buffer wire format. WriteTo emits fields 1 to 9 in order, skipping empty
 * strings, zero numbers and a null MoneyData. CalculateSize applies the same tests, so its total
 * matches. MergeFrom walks the tags until the input ends; for the nested record it reuses an
 * existing UserMoneyData or creates one, then merges the embedded bytes into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 用户数据
  /// </summary>
  public sealed class UserGameData : pb::IMessage {
    private static readonly pb::MessageParser<UserGameData> _parser = new pb::MessageParser<UserGameData>(() => new UserGameData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserGameData> Parser { get { return _parser; } }

    public UserGameData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // Setting null throws through CheckNotNull, so reading a string field never yields null,
        // and the default is the empty string.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserNameFieldNumber = 1;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserIconId {
      get { return userIconId_; }
      set {
        userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserIconIdFieldNumber = 2;
    private string userIconId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StageId {
      get { return stageId_; }
      set {
        stageId_ = value;
      }
    }

    public const int StageIdFieldNumber = 3;
    private int stageId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroCap {
      get { return heroCap_; }
      set {
        heroCap_ = value;
      }
    }

    public const int HeroCapFieldNumber = 4;
    private int heroCap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StageStartTime {
      get { return stageStartTime_; }
      set {
        stageStartTime_ = value;
      }
    }

    public const int StageStartTimeFieldNumber = 5;
    private long stageStartTime_;
    /// <summary>
    /// StageStartTime is a long written as a signed varint under tag 40 (field 5).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    public const int ExpFieldNumber = 6;
    private int exp_;
    /// <summary>
    /// MoneyData may be null, and null means the field is absent; WriteTo and CalculateSize test
    /// the backing field rather than treating null as an empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserMoneyData MoneyData {
      get { return moneyData_; }
      set {
        moneyData_ = value;
      }
    }

    public const int MoneyDataFieldNumber = 7;
    /// <summary>
    /// Stays null until assigned or until MergeFrom meets tag 58.
    /// </summary>
    private global::Gamelogic.UserMoneyData moneyData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EquipCap {
      get { return equipCap_; }
      set {
        equipCap_ = value;
      }
    }

    public const int EquipCapFieldNumber = 8;
    private int equipCap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Curlevel {
      get { return curlevel_; }
      set {
        curlevel_ = value;
      }
    }

    /// <summary>
    /// Field 9 uses tag 72 (9 &lt;&lt; 3). Every field number here fits in a single tag byte, which
    /// is why each size term starts with 1.
    /// </summary>
    public const int CurlevelFieldNumber = 9;
    private int curlevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (UserIconId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserIconId);
      }
      if (StageId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(StageId);
      }
      if (HeroCap != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(HeroCap);
      }
      if (StageStartTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(StageStartTime);
      }
      if (Exp != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Exp);
      }
      if (moneyData_ != null) {
        // Tag 58 is field 7 with wire type 2. WriteMessage writes the nested record's size as a
        // varint and then its bytes, so an all-zero MoneyData still writes the tag and a length of
        // 0.
        output.WriteRawTag(58);
        output.WriteMessage(MoneyData);
      }
      if (EquipCap != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(EquipCap);
      }
      if (Curlevel != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Curlevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (UserIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
      }
      if (StageId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StageId);
      }
      if (HeroCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroCap);
      }
      if (StageStartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StageStartTime);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (moneyData_ != null) {
        // ComputeMessageSize includes the length prefix, so an all-zero MoneyData adds 1 + 1 = 2
        // bytes here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MoneyData);
      }
      if (EquipCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipCap);
      }
      if (Curlevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Curlevel);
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
            UserName = input.ReadString();
            break;
          }
          case 18: {
            UserIconId = input.ReadString();
            break;
          }
          case 24: {
            StageId = input.ReadInt32();
            break;
          }
          case 32: {
            HeroCap = input.ReadInt32();
            break;
          }
          case 40: {
            StageStartTime = input.ReadInt64();
            break;
          }
          case 48: {
            Exp = input.ReadInt32();
            break;
          }
          case 58: {
            // Merging into the existing instance means fields absent from the incoming bytes keep
            // their old values. Two occurrences of field 7 combine rather than the second
            // replacing the first.
            if (moneyData_ == null) {
              MoneyData = new global::Gamelogic.UserMoneyData();
            }
            // ReadMessage limits reading to the declared length, so the nested MergeFrom stops at
            // the end of the embedded record instead of the outer stream.
            input.ReadMessage(MoneyData);
            break;
          }
          case 64: {
            EquipCap = input.ReadInt32();
            break;
          }
          case 72: {
            Curlevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
