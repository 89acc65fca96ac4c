/*
 * Defines the wire messages for the mine feature: requests and replies for a slave's
 * self-encouragement in a pit, giving up mining on a pit, collecting a pit's product, and signing
 * in. Each class implements pb::IMessage with three cooperating methods: WriteTo emits every
 * non-default field as a tag followed by its value, CalculateSize predicts the exact byte count of
 * that output, and MergeFrom reads tags until the input reports 0 and assigns the matching field.
 * A static MessageParser per class builds an empty instance and merges input into it. Replies nest
 * ReqStatus, GetReward, MineSlaveRecord and MinePitRecord, which are read by reusing any instance
 * already present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 矿场-挖矿-自我鼓励请求
  /// </summary>
  public sealed class ReqMineEncourage : pb::IMessage {
    /// <summary>
    /// The parser is shared by all callers; its factory returns a fresh instance with every field
    /// at its default, so parsing starts from zeros and nulls and MergeFrom fills only what the
    /// input carries.
    /// </summary>
    private static readonly pb::MessageParser<ReqMineEncourage> _parser = new pb::MessageParser<ReqMineEncourage>(() => new ReqMineEncourage());

    /// <summary>
    /// Returns the same shared parser on every call rather than building a new one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqMineEncourage> Parser { get { return _parser; } }

    /// <summary>
    /// 矿坑Id
    /// </summary>
    public const int PitIdFieldNumber = 1;
    /// <summary>
    /// Stored as a plain int where zero doubles as not set: WriteTo omits a zero PitId, and a
    /// reader then leaves it at zero, so 0 and absent look the same to the receiver.
    /// </summary>
    private int pitId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    /// <summary>
    /// 奴隸Id
    /// </summary>
    public const int SlaveIdFieldNumber = 2;
    /// <summary>
    /// Same zero-means-absent rule as PitId; any int, including negatives, is stored without
    /// checks.
    /// </summary>
    private int slaveId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SlaveId {
      get { return slaveId_; }
      set {
        slaveId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0; the whole field, tag included,
      // is skipped when PitId is 0.
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
      // Tag 16 is field 2 with the varint wire type, (2 << 3) | 0.
      if (SlaveId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SlaveId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo field for field, because the output is sized from this count. Example:
      // PitId 5 and SlaveId 300 give (1 + 1) + (1 + 2) = 5 bytes; a negative int32 takes 10 value
      // bytes.
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      if (SlaveId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SlaveId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop; if a field number
      // appears twice, the later scalar value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number sent with a different wire type, are
            // skipped instead of failing, so extra fields from a sender do not break parsing.
            input.SkipLastField();
            break;
          case 8: {
            PitId = input.ReadInt32();
            break;
          }
          case 16: {
            SlaveId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 矿场-挖矿-自我鼓励应答
  /// </summary>
  public sealed class ResMineEncourage : pb::IMessage {
    /// <summary>
    /// Shared parser for the encouragement reply, built the same way as the request's.
    /// </summary>
    private static readonly pb::MessageParser<ResMineEncourage> _parser = new pb::MessageParser<ResMineEncourage>(() => new ResMineEncourage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMineEncourage> Parser { get { return _parser; } }

    /// <summary>
    /// 操作结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Holds the nested status message; null means absent, which is the only case WriteTo omits it,
    /// unlike the scalar fields that are omitted at zero.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 今天已经自我鼓励的次数
    /// </summary>
    public const int SelfEncourageTimesFieldNumber = 2;
    /// <summary>
    /// A zero count is not written, so a reply with no encouragements today reads back as 0 either
    /// way.
    /// </summary>
    private int selfEncourageTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SelfEncourageTimes {
      get { return selfEncourageTimes_; }
      set {
        selfEncourageTimes_ = value;
      }
    }

    /// <summary>
    /// 挖矿的奴隸数據
    /// </summary>
    public const int SlaveDataFieldNumber = 3;
    /// <summary>
    /// Nested record; the setter accepts null, and null leaves the field out of the output.
    /// </summary>
    private MineSlaveRecord slaveData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MineSlaveRecord SlaveData {
      get { return slaveData_; }
      set {
        slaveData_ = value;
      }
    }

    /// <summary>
    /// 获得的钻石
    /// </summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with the length-delimited wire type, (1 << 3) | 2; WriteMessage emits
      // the nested message's size and then its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (SelfEncourageTimes != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SelfEncourageTimes);
      }
      if (slaveData_ != null) {
        // Tag 26 is field 3, length-delimited: (3 << 3) | 2.
        output.WriteRawTag(26);
        output.WriteMessage(SlaveData);
      }
      if (Diamond != 0) {
        // Tag 32 is field 4, varint: (4 << 3) | 0.
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own CalculateSize,
        // so a status of 3 bytes costs 1 tag + 1 length + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (SelfEncourageTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelfEncourageTimes);
      }
      if (slaveData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveData);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            // The status instance is created only on first sight and then reused, so if field 1
            // arrives twice the second payload merges into the first instead of replacing it; an
            // instance set through the setter before MergeFrom is merged into as well.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            SelfEncourageTimes = input.ReadInt32();
            break;
          }
          case 26: {
            if (slaveData_ == null) {
              // Same create-once-then-merge rule as the status field, applied to the slave record.
              slaveData_ = new MineSlaveRecord();
            }
            input.ReadMessage(slaveData_);
            break;
          }
          case 32: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 矿场-挖矿-放弃挖矿请求
  /// </summary>
  public sealed class ReqMineRelease : pb::IMessage {
    /// <summary>
    /// Shared parser for the release request, which carries only the pit id.
    /// </summary>
    private static readonly pb::MessageParser<ReqMineRelease> _parser = new pb::MessageParser<ReqMineRelease>(() => new ReqMineRelease());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqMineRelease> Parser { get { return _parser; } }

    /// <summary>
    /// 矿坑Id
    /// </summary>
    public const int PitIdFieldNumber = 1;
    private int pitId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With PitId 0 nothing is written, CalculateSize returns 0, and the message encodes to zero
      // bytes.
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Only tag 8 is recognized; everything else in the input is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PitId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 矿场-挖矿-放弃挖矿应答
  /// </summary>
  public sealed class ResMineRelease : pb::IMessage {
    private static readonly pb::MessageParser<ResMineRelease> _parser = new pb::MessageParser<ResMineRelease>(() => new ResMineRelease());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMineRelease> Parser { get { return _parser; } }

    /// <summary>
    /// 操作结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Status message for the release reply; null is left out of the output.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 矿坑Id
    /// </summary>
    public const int PitIdFieldNumber = 2;
    /// <summary>
    /// Note this reply carries the pit id as field 2, so its tag is 16 here, not the 8 used in the
    /// request.
    /// </summary>
    private int pitId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    /// <summary>
    /// 当前产量
    /// </summary>
    public const int SpeedFieldNumber = 3;
    private int speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>
    /// 结算的珠宝
    /// </summary>
    public const int RewardFieldNumber = 4;
    /// <summary>
    /// Nested reward message, written only when not null.
    /// </summary>
    private GetReward reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetReward Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    /// <summary>
    /// 矿坑是否还有奴隶
    /// </summary>
    public const int IsSlaveLeftFieldNumber = 5;
    /// <summary>
    /// A bool defaults to false, so only true is sent; false and absent read back the same.
    /// </summary>
    private bool isSlaveLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSlaveLeft {
      get { return isSlaveLeft_; }
      set {
        isSlaveLeft_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (PitId != 0) {
        // Tag 16 is field 2, varint.
        output.WriteRawTag(16);
        output.WriteInt32(PitId);
      }
      if (Speed != 0) {
        // Tag 24 is field 3, varint: (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteInt32(Speed);
      }
      if (reward_ != null) {
        // Tag 34 is field 4, length-delimited: (4 << 3) | 2.
        output.WriteRawTag(34);
        output.WriteMessage(Reward);
      }
      if (IsSlaveLeft != false) {
        // Tag 40 is field 5, varint; a true bool is written as the single value byte 1.
        output.WriteRawTag(40);
        output.WriteBool(IsSlaveLeft);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      if (Speed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Speed);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (IsSlaveLeft != false) {
        // A true bool always costs exactly two bytes, one tag byte and one value byte, so no size
        // helper is called.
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
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            PitId = input.ReadInt32();
            break;
          }
          case 24: {
            Speed = input.ReadInt32();
            break;
          }
          case 34: {
            // Reward is created once and merged into, following the same rule as the status field.
            if (reward_ == null) {
              reward_ = new GetReward();
            }
            input.ReadMessage(reward_);
            break;
          }
          case 40: {
            IsSlaveLeft = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 获得矿坑的珠宝请求
  /// </summary>
  public sealed class ReqGetMinePitProduct : pb::IMessage {
    /// <summary>
    /// Shared parser for the pit product request.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetMinePitProduct> _parser = new pb::MessageParser<ReqGetMinePitProduct>(() => new ReqGetMinePitProduct());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetMinePitProduct> Parser { get { return _parser; } }

    /// <summary>
    /// 矿坑ID
    /// </summary>
    public const int PitIdFieldNumber = 1;
    private int pitId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8, field 1 varint; a zero pit id yields an empty message.
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Either 0 bytes or 1 tag byte plus 1 to 10 varint bytes for PitId.
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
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
          case 8: {
            PitId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 获得矿坑的珠宝应答
  /// </summary>
  public sealed class ResGetMinePitProduct : pb::IMessage {
    private static readonly pb::MessageParser<ResGetMinePitProduct> _parser = new pb::MessageParser<ResGetMinePitProduct>(() => new ResGetMinePitProduct());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetMinePitProduct> Parser { get { return _parser; } }

    /// <summary>
    /// 操作结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Status message for the product reply; null is omitted.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 结算的珠宝
    /// </summary>
    public const int RewardFieldNumber = 2;
    private GetReward reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetReward Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    /// <summary>
    /// 矿坑数据
    /// </summary>
    public const int PitDataFieldNumber = 3;
    /// <summary>
    /// Nested pit record, omitted when null.
    /// </summary>
    private MinePitRecord pitData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MinePitRecord PitData {
      get { return pitData_; }
      set {
        pitData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (reward_ != null) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteMessage(Reward);
      }
      if (pitData_ != null) {
        // Tag 26 is field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(PitData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // All three fields are nested messages; with all null the reply is zero bytes, and each
      // present one adds 1 tag byte plus its length-prefixed body.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (pitData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PitData);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Reward merges into any instance already present, like the status field above.
            if (reward_ == null) {
              reward_ = new GetReward();
            }
            input.ReadMessage(reward_);
            break;
          }
          case 26: {
            // Pit data merges into any existing record, following the same rule as the other two
            // nested fields.
            if (pitData_ == null) {
              pitData_ = new MinePitRecord();
            }
            input.ReadMessage(pitData_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 矿工签到请求
  /// </summary>
  public sealed class ReqMineSign : pb::IMessage {
    /// <summary>
    /// Shared parser for the sign-in request.
    /// </summary>
    private static readonly pb::MessageParser<ReqMineSign> _parser = new pb::MessageParser<ReqMineSign>(() => new ReqMineSign());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqMineSign> Parser { get { return _parser; } }

    /// <summary>
    /// 签到类型,1为正常签到，2为补签
    /// </summary>
    public const int SignTypeFieldNumber = 1;
    /// <summary>
    /// Any int is accepted on both ends; nothing limits it to the two documented values, and 0 is
    /// not written.
    /// </summary>
    private int signType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SignType {
      get { return signType_; }
      set {
        signType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8, field 1 varint; SignType 0 produces an empty message.
      if (SignType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SignType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SignType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SignType);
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
          case 8: {
            // The value is taken as read with no range check.
            SignType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 矿工签到应答
  /// </summary>
  public sealed class ResMineSign : pb::IMessage {
    private static readonly pb::MessageParser<ResMineSign> _parser = new pb::MessageParser<ResMineSign>(() => new ResMineSign());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMineSign> Parser { get { return _parser; } }

    /// <summary>
    /// 操作结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Status message for the sign-in reply; null is omitted.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 奖励
    /// </summary>
    public const int RewardFieldNumber = 2;
    private GetReward reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetReward Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    /// <summary>
    /// 是否完成今天的签到
    /// </summary>
    public const int IsTodaySignFieldNumber = 3;
    /// <summary>
    /// Only true goes on the wire; false and absent are indistinguishable to a reader.
    /// </summary>
    private bool isTodaySign_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTodaySign {
      get { return isTodaySign_; }
      set {
        isTodaySign_ = value;
      }
    }

    /// <summary>
    /// 剩余多少次补签次數
    /// </summary>
    public const int LeftMakeUpSignFieldNumber = 4;
    /// <summary>
    /// A zero count of remaining make-up sign-ins is not written.
    /// </summary>
    private int leftMakeUpSign_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftMakeUpSign {
      get { return leftMakeUpSign_; }
      set {
        leftMakeUpSign_ = value;
      }
    }

    /// <summary>
    /// 推送通知时的漏签天数，时间较久的用户第三天再登录时推送通知已补签提示，但是由于时间已经过去，补签天数不同
    /// </summary>
    public const int MakeUpDayFieldNumber = 6;
    /// <summary>
    /// Field numbers jump from 4 to 6, so an incoming tag 40 (field 5) matches no case in MergeFrom
    /// and is skipped.
    /// </summary>
    private int makeUpDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MakeUpDay {
      get { return makeUpDay_; }
      set {
        makeUpDay_ = value;
      }
    }

    /// <summary>
    /// 补签则送出钻石
    /// </summary>
    public const int MakeUpDiamondAmountFieldNumber = 7;
    private int makeUpDiamondAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MakeUpDiamondAmount {
      get { return makeUpDiamondAmount_; }
      set {
        makeUpDiamondAmount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10, field 1 length-delimited, written only when the status is not null.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (reward_ != null) {
        // Tag 18, field 2 length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(Reward);
      }
      if (IsTodaySign != false) {
        // Tag 24, field 3 varint.
        output.WriteRawTag(24);
        output.WriteBool(IsTodaySign);
      }
      if (LeftMakeUpSign != 0) {
        // Tag 32, field 4 varint.
        output.WriteRawTag(32);
        output.WriteInt32(LeftMakeUpSign);
      }
      if (MakeUpDay != 0) {
        // Tag 48 is field 6, varint: (6 << 3) | 0.
        output.WriteRawTag(48);
        output.WriteInt32(MakeUpDay);
      }
      if (MakeUpDiamondAmount != 0) {
        // Tag 56 is field 7, varint: (7 << 3) | 0.
        output.WriteRawTag(56);
        output.WriteInt32(MakeUpDiamondAmount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: a 2-byte status, IsTodaySign true and LeftMakeUpSign 1 give (1 + 1 + 2) + 2 + (1
      // + 1) = 8 bytes; a null reward and zero counts add nothing.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (IsTodaySign != false) {
        size += 1 + 1;
      }
      if (LeftMakeUpSign != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftMakeUpSign);
      }
      if (MakeUpDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MakeUpDay);
      }
      if (MakeUpDiamondAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MakeUpDiamondAmount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; fields may arrive in any order because each tag is
      // dispatched on its own.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Status and reward are each created once and merged into on repeats, as in the other
            // replies.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (reward_ == null) {
              reward_ = new GetReward();
            }
            input.ReadMessage(reward_);
            break;
          }
          case 24: {
            // ReadBool treats any nonzero varint as true.
            IsTodaySign = input.ReadBool();
            break;
          }
          case 32: {
            LeftMakeUpSign = input.ReadInt32();
            break;
          }
          case 48: {
            // MakeUpDay and MakeUpDiamondAmount are plain ints; a later occurrence overwrites an
            // earlier one.
            MakeUpDay = input.ReadInt32();
            break;
          }
          case 56: {
            MakeUpDiamondAmount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
