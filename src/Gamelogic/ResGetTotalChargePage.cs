/*
 * Defines a reply message that holds a nested ReqStatus, a repeated list of DateCardRecord
 * messages, two integers and a boolean, with hand-written wire encoding. WriteTo and CalculateSize
 * apply the same per-field default tests, so the predicted size matches the output. MergeFrom
 * reads tags until the stream ends, overwrites scalars, merges into an existing ReqStatus, and
 * appends each incoming record to RewardsList.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResGetTotalChargePage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetTotalChargePage> _parser = new pb::MessageParser<ResGetTotalChargePage>(() => new ResGetTotalChargePage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGetTotalChargePage> Parser { get { return _parser; } }

    public ResGetTotalChargePage() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent. Any non-null instance is written, even one with no content.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get {
        return reqStatus_;
      }
      set {
        reqStatus_ = value;
      }
    }
    
    /// <summary>Field number for the "rewardsList" field.</summary>
    public const int RewardsListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2. Each record in the list is written as its own tag,
    /// length and body, because lists of messages are never packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.DateCardRecord> _repeated_rewardsList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.DateCardRecord.Parser);
    /// <summary>
    /// Readonly and created once, so RewardsList is never null. Callers add and remove records
    /// rather than assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.DateCardRecord> rewardsList_ = new pbc::RepeatedField<global::Gamelogic.DateCardRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.DateCardRecord> RewardsList {
      get { return rewardsList_; }
    }
    
    /// <summary>Field number for the "countinuousDate" field.</summary>
    public const int CountinuousDateFieldNumber = 3;
    private int countinuousDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CountinuousDate {
      get {
        return countinuousDate_;
      }
      set {
        countinuousDate_ = value;
      }
    }
    
    /// <summary>Field number for the "isGotToday" field.</summary>
    public const int IsGotTodayFieldNumber = 4;
    private bool isGotToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsGotToday {
      get {
        return isGotToday_;
      }
      set {
        isGotToday_ = value;
      }
    }
    
    /// <summary>Field number for the "curAmount" field.</summary>
    public const int CurAmountFieldNumber = 5;
    private int curAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CurAmount {
      get {
        return curAmount_;
      }
      set {
        curAmount_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Emits nothing for an empty list. Three records produce three separate tag-18 entries in
      // list order.
      rewardsList_.WriteTo(output, _repeated_rewardsList_codec);
      if (CountinuousDate != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountinuousDate);
      }
      if (IsGotToday != false) {
        // Tag 32 is field 4 with wire type 0. Only true is written, so false and absent read back
        // the same.
        output.WriteRawTag(32);
        output.WriteBool(IsGotToday);
      }
      if (CurAmount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CurAmount);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += rewardsList_.CalculateSize(_repeated_rewardsList_codec);
      if (CountinuousDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
      }
      if (IsGotToday != false) {
        // A true bool always takes one varint byte, so the size is the tag byte plus 1, with no
        // call to compute it.
        size += 1 + 1;
      }
      if (CurAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurAmount);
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
            // Created only when first seen. A repeated field 1 merges into the same ReqStatus.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 entry parses one DateCardRecord through that type's Parser and appends
            // it. Records already in the list from an earlier merge are kept.
            rewardsList_.AddEntriesFrom(input, _repeated_rewardsList_codec);
            break;
          }
          case 24: {
            CountinuousDate = input.ReadInt32();
            break;
          }
          case 32: {
            // Any nonzero varint reads as true.
            IsGotToday = input.ReadBool();
            break;
          }
          case 40: {
            CurAmount = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }

  #endregion

}
