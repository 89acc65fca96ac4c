/*
 * Defines three protobuf message types whose values live in plain properties and are encoded by
 * hand against Google.Protobuf streams. ActivitySimpleData holds several int, long and bool status
 * values and two nested messages: CountdownData (a long and a CommonRewardData) and
 * ActivityHeroPowerData (two ints). Each WriteTo emits only non-default fields, in ascending
 * field-number order. Each CalculateSize must predict exactly those bytes, because WriteMessage
 * writes a nested message's length prefix from its CalculateSize before the body. MergeFrom reads
 * tags until the stream ends, overwriting scalars and merging into nested objects.
 */
using Google.Protobuf;
namespace Gamelogic {
  /// <summary>
  /// Pairs a long time value with an optional CommonRewardData. Either may be absent on the wire,
  /// and after parsing that shows up as 0 or null.
  /// </summary>
  public sealed class CountdownData : IMessage {
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. Field 1 as a varint gives 8, and field 2
    /// as a length-delimited message gives 18. These are the literal values used in WriteTo and
    /// MergeFrom.
    /// </summary>
    public const int NextTimeFieldNumber = 1;
    private long nextTime_;
    public const int NextCountdownRewardFieldNumber = 2;
    private CommonRewardData nextCountdownReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<CountdownData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextTime {
      get { return nextTime_; }
      set {
        nextTime_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonRewardData NextCountdownReward {
      get { return nextCountdownReward_; }
      set {
        // The setter accepts null. A null reward is left out by both WriteTo and CalculateSize.
        nextCountdownReward_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Zero is the proto3 default and is not written. A reader then sees no field and keeps its
      // own 0.
      if (NextTime != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(NextTime);
      }
      // WriteMessage writes a varint length taken from the reward's CalculateSize, then the
      // reward's bytes. A size that disagrees with what the reward actually writes corrupts the
      // stream.
      if (nextCountdownReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NextCountdownReward);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field costs one tag byte, because every field number here is below 16, plus
      // its payload. For example, NextTime = 300 is a two-byte varint, so the field adds 1 + 2 =
      // 3.
      int serodata = 0;
      if (NextTime != 0L) {
        serodata += 1 + CodedOutputStream.ComputeInt64Size(NextTime);
      }
      if (nextCountdownReward_ != null) {
        serodata += 1 + CodedOutputStream.ComputeMessageSize(NextCountdownReward);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. For a nested message, the end is the length limit
      // set by ReadMessage, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // The switch matches whole tags. An unknown field, or a known number arriving with a
            // different wire type, is skipped and not kept, so re-serializing drops it.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated occurrence of field 1 overwrites the value, so the last one wins.
            NextTime = input.ReadInt64();
            break;
          }
          case 18: {
            // The reward object is created only on first sight. A second occurrence of field 2
            // merges into the existing object instead of replacing it.
            if (nextCountdownReward_ == null) {
              nextCountdownReward_ = new CommonRewardData();
            }
            input.ReadMessage(nextCountdownReward_);
            break;
          }
        }
      }
    }
    private static readonly Google.Protobuf.MessageParser<CountdownData> _parser = new Google.Protobuf.MessageParser<CountdownData>(() => new CountdownData());
  }
  /// <summary>
  /// Two int fields, numbers 1 and 2, both varints, so the tags are 8 and 16.
  /// </summary>
  public sealed class ActivityHeroPowerData : IMessage {
    public const int ActivityIdFieldNumber = 1;
    private int activityId_;
    public const int HeroBaseIdFieldNumber = 2;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ActivityHeroPowerData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityId {
      get { return activityId_; }
      set {
        activityId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ActivityId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ActivityId);
      }
      if (HeroBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseId);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (ActivityId != 0) {
        // A negative int32 is sign-extended to 64 bits, so ComputeInt32Size reports 10 bytes. Any
        // negative id therefore costs 11 bytes with its tag.
        serodata += 1 + CodedOutputStream.ComputeInt32Size(ActivityId);
      }
      if (HeroBaseId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ActivityId = input.ReadInt32();
            break;
          }
          case 16: {
            HeroBaseId = input.ReadInt32();
            break;
          }
        }
      }
    }
    private static readonly Google.Protobuf.MessageParser<ActivityHeroPowerData> _parser = new Google.Protobuf.MessageParser<ActivityHeroPowerData>(() => new ActivityHeroPowerData());
  }
  /// <summary>
  /// Field numbers run 1, 2, then 4 through 12. No member uses 3, so an incoming tag 24 lands in
  /// the default branch and is skipped.
  /// </summary>
  public sealed class ActivitySimpleData : IMessage {
    public const int CountdownDataFieldNumber = 1;
    private CountdownData countdownData_;
    public const int NewcomerStatusFieldNumber = 2;
    private int newcomerStatus_;
    public const int WonderStatusFieldNumber = 4;
    private int wonderStatus_;
    public const int FirstChargeStatusFieldNumber = 5;
    private int firstChargeStatus_;
    public const int TaskLevelStatusFieldNumber = 6;
    private long taskLevelStatus_;
    public const int HurtingStatusFieldNumber = 7;
    private int hurtingStatus_;
    public const int OnePowerRankFieldNumber = 8;
    private ActivityHeroPowerData onePowerRank_;
    public const int WholePowerRankOpenFieldNumber = 9;
    private bool wholePowerRankOpen_;
    public const int TotalChargeStatusFieldNumber = 10;
    private int totalChargeStatus_;
    public const int TimeLimitStatusFieldNumber = 11;
    private int timeLimitStatus_;
    public const int FestivalStatusFieldNumber = 12;
    private int festivalStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ActivitySimpleData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CountdownData CountdownData {
      get { return countdownData_; }
      set {
        countdownData_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewcomerStatus {
      get { return newcomerStatus_; }
      set {
        newcomerStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WonderStatus {
      get { return wonderStatus_; }
      set {
        wonderStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstChargeStatus {
      get { return firstChargeStatus_; }
      set {
        firstChargeStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TaskLevelStatus {
      get { return taskLevelStatus_; }
      set {
        taskLevelStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HurtingStatus {
      get { return hurtingStatus_; }
      set {
        hurtingStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityHeroPowerData OnePowerRank {
      get { return onePowerRank_; }
      set {
        onePowerRank_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool WholePowerRankOpen {
      get { return wholePowerRankOpen_; }
      set {
        wholePowerRankOpen_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalChargeStatus {
      get { return totalChargeStatus_; }
      set {
        totalChargeStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeLimitStatus {
      get { return timeLimitStatus_; }
      set {
        timeLimitStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FestivalStatus {
      get { return festivalStatus_; }
      set {
        festivalStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Tags 10 and 66 carry wire type 2 for the nested messages. Every other tag here is wire
      // type 0, a varint.
      if (countdownData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(CountdownData);
      }
      if (NewcomerStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NewcomerStatus);
      }
      if (WonderStatus != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(WonderStatus);
      }
      if (FirstChargeStatus != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(FirstChargeStatus);
      }
      // TaskLevelStatus is a long written as int64, so its payload can take up to 10 bytes.
      if (TaskLevelStatus != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(TaskLevelStatus);
      }
      if (HurtingStatus != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(HurtingStatus);
      }
      if (onePowerRank_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(OnePowerRank);
      }
      // False is the bool default and is omitted. True is written as the single varint byte 1.
      if (WholePowerRankOpen != false) {
        output.WriteRawTag(72);
        output.WriteBool(WholePowerRankOpen);
      }
      if (TotalChargeStatus != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(TotalChargeStatus);
      }
      if (TimeLimitStatus != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(TimeLimitStatus);
      }
      if (FestivalStatus != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(FestivalStatus);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      // Each condition here must match its counterpart in WriteTo. Otherwise the size prefix
      // written around this message by an enclosing WriteMessage will be wrong.
      if (countdownData_ != null) {
        serodata += 1 + CodedOutputStream.ComputeMessageSize(CountdownData);
      }
      if (NewcomerStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(NewcomerStatus);
      }
      if (WonderStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(WonderStatus);
      }
      if (FirstChargeStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(FirstChargeStatus);
      }
      if (TaskLevelStatus != 0L) {
        serodata += 1 + CodedOutputStream.ComputeInt64Size(TaskLevelStatus);
      }
      if (HurtingStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(HurtingStatus);
      }
      if (onePowerRank_ != null) {
        serodata += 1 + CodedOutputStream.ComputeMessageSize(OnePowerRank);
      }
      if (WholePowerRankOpen != false) {
        // One tag byte plus one payload byte. A true bool always encodes in exactly one byte, so
        // no Compute call is needed.
        serodata += 1 + 1;
      }
      if (TotalChargeStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TotalChargeStatus);
      }
      if (TimeLimitStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TimeLimitStatus);
      }
      if (FestivalStatus != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(FestivalStatus);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Nested data is merged into any existing CountdownData. The inner MergeFrom runs
            // inside the length limit that ReadMessage sets.
            if (countdownData_ == null) {
              countdownData_ = new CountdownData();
            }
            input.ReadMessage(countdownData_);
            break;
          }
          case 16: {
            NewcomerStatus = input.ReadInt32();
            break;
          }
          case 32: {
            WonderStatus = input.ReadInt32();
            break;
          }
          case 40: {
            FirstChargeStatus = input.ReadInt32();
            break;
          }
          case 48: {
            TaskLevelStatus = input.ReadInt64();
            break;
          }
          case 56: {
            HurtingStatus = input.ReadInt32();
            break;
          }
          // 66 is field 8 with wire type 2: (8 << 3) | 2.
          case 66: {
            if (onePowerRank_ == null) {
              onePowerRank_ = new ActivityHeroPowerData();
            }
            input.ReadMessage(onePowerRank_);
            break;
          }
          case 72: {
            // ReadBool treats any nonzero varint as true.
            WholePowerRankOpen = input.ReadBool();
            break;
          }
          case 80: {
            TotalChargeStatus = input.ReadInt32();
            break;
          }
          case 88: {
            TimeLimitStatus = input.ReadInt32();
            break;
          }
          case 96: {
            FestivalStatus = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// A single shared instance is created once per type. Parsing always starts from a new, empty
    /// object made by the lambda.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ActivitySimpleData> _parser = new Google.Protobuf.MessageParser<ActivitySimpleData>(() => new ActivitySimpleData());
  }
}
