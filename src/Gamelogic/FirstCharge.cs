/*
 * Encodes and decodes two response messages, ResGetFirstChargeRewards and
 * ResGetTotalChargeRewards. Both have the same four fields at the same numbers and wire types, so
 * bytes written by one parse cleanly into the other. In each class the setters store values
 * without checks. WriteTo emits only the non-default fields, in ascending field order, and
 * CalculateSize must predict exactly those bytes. MergeFrom reads tags back until the input ends.
 * Parsing starts from the static Parser, which creates an empty instance and merges the input into
 * it.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region message ResGetFirstChargeRewards
  /// <summary>
  /// Holds a status submessage, an int counter, a reward-list submessage and a flag. None is
  /// required, and a default value (null, 0 or false) is left out of the encoded bytes. A reader
  /// therefore cannot tell an unset field from one set to its default.
  /// </summary>
  public sealed class ResGetFirstChargeRewards : pb::IMessage {
    /// <summary>
    /// A single parser shared by all callers; its factory creates a new empty message for every
    /// parse, so parsed results never share instances.
    /// </summary>
    private static readonly pb::MessageParser<ResGetFirstChargeRewards> _parser = new pb::MessageParser<ResGetFirstChargeRewards>(() => new ResGetFirstChargeRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFirstChargeRewards> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// The setter accepts null, and a null value means field 1 is left out when writing.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    /// <summary>
    /// WriteTo and MergeFrom never read these field-number constants; they use hard-coded tags.
    /// Changing a constant without changing the matching tag leaves the wire format unchanged.
    /// </summary>
    public const int CountinuousDateFieldNumber = 2;
    private int countinuousDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountinuousDate {
      get { return countinuousDate_; }
      set {
        countinuousDate_ = value;
      }
    }
    public const int GetRewardsFieldNumber = 3;
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }
    public const int IsOverFieldNumber = 4;
    private bool isOver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOver {
      get { return isOver_; }
      set {
        isOver_ = value;
      }
    }
    /// <summary>
    /// Each tag byte is the field number shifted left three bits plus the wire type. Here 10 is
    /// field 1 length-delimited, 16 is field 2 varint, 26 is field 3 length-delimited and 32 is
    /// field 4 varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CountinuousDate != 0) {
        output.WriteRawTag(16);
        // A negative count is written as a ten-byte varint, because int32 values are sign-extended
        // to 64 bits before encoding.
        output.WriteInt32(CountinuousDate);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
      if (IsOver != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsOver);
      }
    }

    /// <summary>
    /// Mirrors WriteTo branch by branch. The library uses this total as the length prefix when the
    /// message is nested, so any mismatch corrupts the enclosing stream. Each tag costs one byte
    /// because every field number here is below 16. Example: CountinuousDate 300 adds 1 + 2 = 3 and
    /// IsOver true adds 1 + 1 = 2, giving 5 when both submessages are null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CountinuousDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (IsOver != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of the input. A repeated scalar tag overwrites the
    /// earlier value, so the last one wins. Submessage tags merge into the existing instance, so
    /// calling this on a populated object combines the data. Unrecognised tags are skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The submessage is created only when absent, so repeated occurrences of field 1 merge
            // together instead of discarding earlier content.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CountinuousDate = input.ReadInt32();
            break;
          }
          case 26: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 32: {
            IsOver = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


  #region message ResGetTotalChargeRewards
  /// <summary>
  /// Uses the same field layout and encoding as ResGetFirstChargeRewards. If either class's field
  /// numbers or types change without the other, their bytes stop being interchangeable.
  /// </summary>
  public sealed class ResGetTotalChargeRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResGetTotalChargeRewards> _parser = new pb::MessageParser<ResGetTotalChargeRewards>(() => new ResGetTotalChargeRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetTotalChargeRewards> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int CountinuousDateFieldNumber = 2;
    private int countinuousDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountinuousDate {
      get { return countinuousDate_; }
      set {
        countinuousDate_ = value;
      }
    }
    public const int GetRewardsFieldNumber = 3;
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }
    public const int IsOverFieldNumber = 4;
    private bool isOver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOver {
      get { return isOver_; }
      set {
        isOver_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CountinuousDate != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CountinuousDate);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
      if (IsOver != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsOver);
      }
    }

    /// <summary>
    /// Must stay in step with WriteTo above, using the same size rules as
    /// ResGetFirstChargeRewards.CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CountinuousDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (IsOver != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Scalars take the last value read, while both submessages merge in place, exactly as in
    /// ResGetFirstChargeRewards.MergeFrom.
    /// </summary>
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
            CountinuousDate = input.ReadInt32();
            break;
          }
          case 26: {
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 32: {
            IsOver = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
