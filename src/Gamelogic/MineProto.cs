/*
 * Defines the wire messages for a mine feature: a page response, a request and response pair for
 * one pit's page, a pit level-up pair and a levy pair. Each class implements pb::IMessage by hand
 * with WriteTo, CalculateSize and MergeFrom. The requests carry only int32 ids. The responses
 * carry a ReqStatus plus nested messages such as MinePitRecord, MineMasterData, MineSlaveRecord,
 * GoodData and GetRewardList. Outgoing data goes from property setters through CalculateSize and
 * WriteTo, and incoming bytes go through the static Parser, which builds an empty instance and
 * fills it via MergeFrom. Fields that hold their default value (0, false or null) are left off the
 * wire and read back as that default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages

  /// <summary>
  ///矿藏
  /// </summary>
  public sealed class ResGetMinePageData : pb::IMessage {
    /// <summary>
    /// Created once and never replaced, so PitList is never null. Parsing appends to this list, so
    /// merging a second payload into the same instance adds to the pits already held rather than
    /// replacing them.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.MinePitRecord> pitList_ = new pbc::RepeatedField<global::Gamelogic.MinePitRecord>();

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status is set. WriteTo then omits field 1, and MergeFrom creates the instance
    /// the first time it sees tag 10.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "pitList" field.</summary>
    public const int PitListFieldNumber = 2;
    /// <summary>
    /// Codec for field 2. Its tag 18 is (2 &lt;&lt; 3) | 2, which is field number 2 with the
    /// length-delimited wire type. Each pit is written and read with MinePitRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.MinePitRecord> _repeated_pitList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.MinePitRecord.Parser);

    /// <summary>Field number for the "isTodaySign" field.</summary>
    public const int IsTodaySignFieldNumber = 3;
    /// <summary>
    /// Proto3-style bool: false is never written, so to a reader an absent field and an explicit
    /// false look the same.
    /// </summary>
    private bool isTodaySign_;

    /// <summary>Field number for the "leftMakeUpSign" field.</summary>
    public const int LeftMakeUpSignFieldNumber = 4;
    private int leftMakeUpSign_;

    /// <summary>Field number for the "masterData" field.</summary>
    public const int MasterDataFieldNumber = 5;
    /// <summary>
    /// Shares the MineMasterData type with masterMaxData_ (field 7); the two are told apart on the
    /// wire only by their tags, 42 versus 58.
    /// </summary>
    private global::Gamelogic.MineMasterData masterData_;

    /// <summary>Field number for the "leftRetireOverSec" field.</summary>
    public const int LeftRetireOverSecFieldNumber = 6;
    /// <summary>
    /// Written as a plain int64 varint under tag 48 = (6 &lt;&lt; 3) | 0, not zigzag-encoded, so a
    /// negative value takes ten bytes on the wire.
    /// </summary>
    private long leftRetireOverSec_;

    /// <summary>Field number for the "masterMaxData" field.</summary>
    public const int MasterMaxDataFieldNumber = 7;
    private global::Gamelogic.MineMasterData masterMaxData_;

    /// <summary>Field number for the "makeUpDiamondAmount" field.</summary>
    public const int MakeUpDiamondAmountFieldNumber = 8;
    private int makeUpDiamondAmount_;

    /// <summary>Field number for the "masterUserId" field.</summary>
    public const int MasterUserIdFieldNumber = 9;
    /// <summary>
    /// Zero is the default and is not sent, so a receiver cannot tell an id of 0 from an absent id.
    /// </summary>
    private long masterUserId_;

    /// <summary>Field number for the "workTimeLimit" field.</summary>
    public const int WorkTimeLimitFieldNumber = 10;
    private long workTimeLimit_;

    /// <summary>Field number for the "isRetire" field.</summary>
    public const int IsRetireFieldNumber = 11;
    /// <summary>
    /// Held as int rather than bool, so any nonzero value is written under tag 88 and read back
    /// unchanged.
    /// </summary>
    private int isRetire_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetMinePageData> Parser { get { return _parser; } }
    /// <summary>
    /// Static parser whose factory returns a fresh instance, so each parse starts from all defaults
    /// and an empty PitList before MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<ResGetMinePageData> _parser = new pb::MessageParser<ResGetMinePageData>(() => new ResGetMinePageData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResGetMinePageData() {
    }

    /// <summary>
    /// The setter stores the reference as given, with no copy. Assigning null drops field 1 from
    /// the next WriteTo, and later changes to the assigned object show up here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// Getter only, so callers change the list in place (Add, Clear) instead of assigning a new
    /// one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.MinePitRecord> PitList {
      get { return pitList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTodaySign {
      get { return isTodaySign_; }
      set {
        isTodaySign_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftMakeUpSign {
      get { return leftMakeUpSign_; }
      set {
        leftMakeUpSign_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineMasterData MasterData {
      get { return masterData_; }
      set {
        masterData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftRetireOverSec {
      get { return leftRetireOverSec_; }
      set {
        leftRetireOverSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineMasterData MasterMaxData {
      get { return masterMaxData_; }
      set {
        masterMaxData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MakeUpDiamondAmount {
      get { return makeUpDiamondAmount_; }
      set {
        makeUpDiamondAmount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MasterUserId {
      get { return masterUserId_; }
      set {
        masterUserId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long WorkTimeLimit {
      get { return workTimeLimit_; }
      set {
        workTimeLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IsRetire {
      get { return isRetire_; }
      set {
        isRetire_ = value;
      }
    }

    /// <summary>
    /// Writes each present field in ascending field-number order as a one-byte tag followed by its
    /// value. Every tag in this class is below 128, so it fits in a single varint byte, which is
    /// what the 1 + term in CalculateSize assumes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // 10 = (1 << 3) | 2, field 1 length-delimited. WriteMessage then writes the nested
        // message's size followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes one tag-18 record per pit in list order; an empty list writes nothing.
      pitList_.WriteTo(output, _repeated_pitList_codec);
      if (IsTodaySign != false) {
        // 24 = (3 << 3) | 0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteBool(IsTodaySign);
      }
      if (LeftMakeUpSign != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeftMakeUpSign);
      }
      if (masterData_ != null) {
        // 42 = (5 << 3) | 2; the nested MineMasterData is written with its own length prefix.
        output.WriteRawTag(42);
        output.WriteMessage(MasterData);
      }
      if (LeftRetireOverSec != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LeftRetireOverSec);
      }
      if (masterMaxData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(MasterMaxData);
      }
      if (MakeUpDiamondAmount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(MakeUpDiamondAmount);
      }
      if (MasterUserId != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(MasterUserId);
      }
      if (WorkTimeLimit != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(WorkTimeLimit);
      }
      if (IsRetire != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(IsRetire);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field, and the two must stay in step because an enclosing message
    /// uses this size for the length prefix. Example: with IsTodaySign true, LeftMakeUpSign 5 and
    /// everything else default, the size is (1 + 1) + (1 + 1) = 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Sums a tag byte plus a length-prefixed body for each pit; this is 0 when the list is
      // empty.
      size += pitList_.CalculateSize(_repeated_pitList_codec);
      if (IsTodaySign != false) {
        // A bool varint is always one byte, so no size helper is needed.
        size += 1 + 1;
      }
      if (LeftMakeUpSign != 0) {
        // A negative LeftMakeUpSign is sign-extended to ten varint bytes, so this adds 11 rather
        // than 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftMakeUpSign);
      }
      if (masterData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MasterData);
      }
      if (LeftRetireOverSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftRetireOverSec);
      }
      if (masterMaxData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MasterMaxData);
      }
      if (MakeUpDiamondAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MakeUpDiamondAmount);
      }
      if (MasterUserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MasterUserId);
      }
      if (WorkTimeLimit != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(WorkTimeLimit);
      }
      if (IsRetire != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsRetire);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or of the current length limit.
    /// Scalars are overwritten, so the last occurrence wins. Nested messages are merged into any
    /// existing instance, and pits are appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not stored, so re-serialising the message drops
            // them. This includes a known field number arriving with a different wire type.
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing ReqStatus, so repeated field-1 records merge into one object
            // instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // AddEntriesFrom appends the decoded pit(s); the list is not cleared first.
            pitList_.AddEntriesFrom(input, _repeated_pitList_codec);
            break;
          }
          case 24: {
            IsTodaySign = input.ReadBool();
            break;
          }
          case 32: {
            LeftMakeUpSign = input.ReadInt32();
            break;
          }
          case 42: {
            // Like reqStatus_, a second tag-42 record merges into the existing MineMasterData
            // rather than replacing it.
            if (masterData_ == null) {
              masterData_ = new global::Gamelogic.MineMasterData();
            }
            input.ReadMessage(masterData_);
            break;
          }
          case 48: {
            LeftRetireOverSec = input.ReadInt64();
            break;
          }
          case 58: {
            if (masterMaxData_ == null) {
              masterMaxData_ = new global::Gamelogic.MineMasterData();
            }
            input.ReadMessage(masterMaxData_);
            break;
          }
          case 64: {
            MakeUpDiamondAmount = input.ReadInt32();
            break;
          }
          case 72: {
            MasterUserId = input.ReadInt64();
            break;
          }
          case 80: {
            WorkTimeLimit = input.ReadInt64();
            break;
          }
          case 88: {
            IsRetire = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///奴隶完整矿藏信息
  /// </summary>
  public sealed class ReqGetAMinePitPage : pb::IMessage {
    /// <summary>Field number for the "pitId" field.</summary>
    public const int PitIdFieldNumber = 1;
    /// <summary>
    /// Both ids are plain int32 varints. An id of 0 is the default and is not sent, so it reaches
    /// the reader as absent.
    /// </summary>
    private int pitId_;

    /// <summary>Field number for the "slaveId" field.</summary>
    public const int SlaveIdFieldNumber = 2;
    private int slaveId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetAMinePitPage> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqGetAMinePitPage> _parser = new pb::MessageParser<ReqGetAMinePitPage>(() => new ReqGetAMinePitPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqGetAMinePitPage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SlaveId {
      get { return slaveId_; }
      set {
        slaveId_ = value;
      }
    }

    /// <summary>
    /// Tag 8 is (1 &lt;&lt; 3) | 0 and tag 16 is (2 &lt;&lt; 3) | 0, both varints. Example: PitId 3
    /// and SlaveId 0 write just the two bytes 08 03.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
      if (SlaveId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SlaveId);
      }
    }

    /// <summary>
    /// Example: PitId 300 costs 1 + 2 = 3 bytes because 300 needs two varint bytes, while a
    /// negative id costs 1 + 10.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      if (SlaveId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SlaveId);
      }
      return size;
    }

    /// <summary>
    /// Only tags 8 and 16 are recognised; anything else is skipped.
    /// </summary>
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
          case 16: {
            SlaveId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///奴隶完整矿藏信息
  /// </summary>
  public sealed class ResGetAMinePitPage : pb::IMessage {
    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "masterData" field.</summary>
    public const int MasterDataFieldNumber = 2;
    private global::Gamelogic.MineMasterData masterData_;

    /// <summary>Field number for the "pitData" field.</summary>
    public const int PitDataFieldNumber = 4;
    /// <summary>
    /// Field number 4 directly follows 2, with no field 3 in this class. A tag for field 3 or 6
    /// reaching MergeFrom falls to the default branch and is skipped.
    /// </summary>
    private global::Gamelogic.MinePitRecord pitData_;

    /// <summary>Field number for the "slaveData" field.</summary>
    public const int SlaveDataFieldNumber = 5;
    /// <summary>
    /// Nested MineSlaveRecord under field 5, tag 42 = (5 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Gamelogic.MineSlaveRecord slaveData_;

    /// <summary>Field number for the "masterMaxData" field.</summary>
    public const int MasterMaxDataFieldNumber = 7;
    private global::Gamelogic.MineMasterData masterMaxData_;

    /// <summary>Field number for the "encourageDiamondCost" field.</summary>
    public const int EncourageDiamondCostFieldNumber = 8;
    /// <summary>
    /// int32 under tag 64 = (8 &lt;&lt; 3) | 0; zero is not written.
    /// </summary>
    private int encourageDiamondCost_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAMinePitPage> Parser { get { return _parser; } }
    /// <summary>
    /// Each parse through this parser starts from a new instance with every nested field null.
    /// </summary>
    private static readonly pb::MessageParser<ResGetAMinePitPage> _parser = new pb::MessageParser<ResGetAMinePitPage>(() => new ResGetAMinePitPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResGetAMinePitPage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineMasterData MasterData {
      get { return masterData_; }
      set {
        masterData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MinePitRecord PitData {
      get { return pitData_; }
      set {
        pitData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineSlaveRecord SlaveData {
      get { return slaveData_; }
      set {
        slaveData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineMasterData MasterMaxData {
      get { return masterMaxData_; }
      set {
        masterMaxData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EncourageDiamondCost {
      get { return encourageDiamondCost_; }
      set {
        encourageDiamondCost_ = value;
      }
    }

    /// <summary>
    /// Tags 10, 18, 34, 42 and 58 are (n &lt;&lt; 3) | 2 for fields 1, 2, 4, 5 and 7, all
    /// length-delimited nested messages; tag 64 is field 8 as a varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (masterData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MasterData);
      }
      if (pitData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PitData);
      }
      if (slaveData_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(SlaveData);
      }
      if (masterMaxData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(MasterMaxData);
      }
      if (EncourageDiamondCost != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(EncourageDiamondCost);
      }
    }

    /// <summary>
    /// Each of the five nested messages adds 1 plus its own length-prefixed size. With all of them
    /// null and the cost 0 the result is 0, and an empty payload is written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (masterData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MasterData);
      }
      if (pitData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PitData);
      }
      if (slaveData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveData);
      }
      if (masterMaxData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MasterMaxData);
      }
      if (EncourageDiamondCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EncourageDiamondCost);
      }
      return size;
    }

    /// <summary>
    /// Each nested field is created on its first tag and merged into afterwards, so two records for
    /// the same field combine rather than the second replacing the first.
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (masterData_ == null) {
              masterData_ = new global::Gamelogic.MineMasterData();
            }
            input.ReadMessage(masterData_);
            break;
          }
          case 34: {
            if (pitData_ == null) {
              pitData_ = new global::Gamelogic.MinePitRecord();
            }
            input.ReadMessage(pitData_);
            break;
          }
          case 42: {
            if (slaveData_ == null) {
              slaveData_ = new global::Gamelogic.MineSlaveRecord();
            }
            input.ReadMessage(slaveData_);
            break;
          }
          case 58: {
            if (masterMaxData_ == null) {
              masterMaxData_ = new global::Gamelogic.MineMasterData();
            }
            input.ReadMessage(masterMaxData_);
            break;
          }
          case 64: {
            EncourageDiamondCost = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///矿坑操作
  /// </summary>
  public sealed class ReqMinePitLevelUp : pb::IMessage {
    /// <summary>Field number for the "pitId" field.</summary>
    public const int PitIdFieldNumber = 1;
    /// <summary>
    /// The only field. A PitId of 0 gives an empty message of zero bytes, which parses back to
    /// PitId 0.
    /// </summary>
    private int pitId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqMinePitLevelUp> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqMinePitLevelUp> _parser = new pb::MessageParser<ReqMinePitLevelUp>(() => new ReqMinePitLevelUp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqMinePitLevelUp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    /// <summary>
    /// Example: PitId 7 writes the bytes 08 07, and CalculateSize reports 2 for the same value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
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

    /// <summary>
    /// Reads tags to the end of the input, so a repeated tag 8 leaves the last value in PitId.
    /// </summary>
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
  /// Response with three nested messages: ReqStatus, MinePitRecord and GoodData under tags 10, 18
  /// and 26.
  /// </summary>
  public sealed class ResMinePitLevelUp : pb::IMessage {
    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "pitData" field.</summary>
    public const int PitDataFieldNumber = 2;
    private global::Gamelogic.MinePitRecord pitData_;

    /// <summary>Field number for the "costGood" field.</summary>
    public const int CostGoodFieldNumber = 3;
    /// <summary>
    /// GoodData under field 3, tag 26 = (3 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Gamelogic.GoodData costGood_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMinePitLevelUp> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResMinePitLevelUp> _parser = new pb::MessageParser<ResMinePitLevelUp>(() => new ResMinePitLevelUp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResMinePitLevelUp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MinePitRecord PitData {
      get { return pitData_; }
      set {
        pitData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData CostGood {
      get { return costGood_; }
      set {
        costGood_ = value;
      }
    }

    /// <summary>
    /// Each nested message is written only when its field is non-null, in field order 1, 2, 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (pitData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(PitData);
      }
      if (costGood_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(CostGood);
      }
    }

    /// <summary>
    /// Example: with only pitData_ set and its own CalculateSize at 20, the result is 1 + 1 + 20 =
    /// 22, counting the tag, the one-byte length prefix and the body.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (pitData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PitData);
      }
      if (costGood_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostGood);
      }
      return size;
    }

    /// <summary>
    /// All three fields are nested messages, so MergeFrom never replaces them wholesale. To reset
    /// one before merging, assign null or a new object first.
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (pitData_ == null) {
              pitData_ = new global::Gamelogic.MinePitRecord();
            }
            input.ReadMessage(pitData_);
            break;
          }
          case 26: {
            if (costGood_ == null) {
              costGood_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(costGood_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///征收劳动成果
  /// </summary>
  public sealed class ReqMineLevy : pb::IMessage {
    /// <summary>Field number for the "pitId" field.</summary>
    public const int PitIdFieldNumber = 1;
    /// <summary>
    /// Same layout as ReqGetAMinePitPage: field 1 is PitId and field 2 is SlaveId, both int32
    /// varints with 0 not sent.
    /// </summary>
    private int pitId_;

    /// <summary>Field number for the "slaveId" field.</summary>
    public const int SlaveIdFieldNumber = 2;
    private int slaveId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqMineLevy> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqMineLevy> _parser = new pb::MessageParser<ReqMineLevy>(() => new ReqMineLevy());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqMineLevy() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PitId {
      get { return pitId_; }
      set {
        pitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SlaveId {
      get { return slaveId_; }
      set {
        slaveId_ = value;
      }
    }

    /// <summary>
    /// Example: PitId 2 and SlaveId 5 write the bytes 08 02 10 05.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PitId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PitId);
      }
      if (SlaveId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SlaveId);
      }
    }

    /// <summary>
    /// Each nonzero id costs one tag byte plus its varint length, so two small ids total 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PitId);
      }
      if (SlaveId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SlaveId);
      }
      return size;
    }

    /// <summary>
    /// Scalars only, so a duplicate tag simply overwrites the earlier value.
    /// </summary>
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
          case 16: {
            SlaveId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Response with a ReqStatus, an int32 count, one MineSlaveRecord and one GetRewardList; only the
  /// count is a scalar.
  /// </summary>
  public sealed class ResMineLevy : pb::IMessage {
    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "selfLevyLeftTimes" field.</summary>
    public const int SelfLevyLeftTimesFieldNumber = 2;
    /// <summary>
    /// A count of 0 is not written, so a reader cannot tell zero remaining from a reply that left
    /// the field out.
    /// </summary>
    private int selfLevyLeftTimes_;

    /// <summary>Field number for the "slaveData" field.</summary>
    public const int SlaveDataFieldNumber = 3;
    private global::Gamelogic.MineSlaveRecord slaveData_;

    /// <summary>
    /// 获得到的奖励
    /// </summary>
    public const int RewardsFieldNumber = 4;
    /// <summary>
    /// GetRewardList under field 4, tag 34 = (4 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Gamelogic.GetRewardList rewards_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMineLevy> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResMineLevy> _parser = new pb::MessageParser<ResMineLevy>(() => new ResMineLevy());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResMineLevy() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SelfLevyLeftTimes {
      get { return selfLevyLeftTimes_; }
      set {
        selfLevyLeftTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.MineSlaveRecord SlaveData {
      get { return slaveData_; }
      set {
        slaveData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList Rewards {
      get { return rewards_; }
      set {
        rewards_ = value;
      }
    }

    /// <summary>
    /// Writes fields in order 1 to 4. MergeFrom dispatches on each tag as it arrives, so it does
    /// not depend on this order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (SelfLevyLeftTimes != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SelfLevyLeftTimes);
      }
      if (slaveData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(SlaveData);
      }
      if (rewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Rewards);
      }
    }

    /// <summary>
    /// Example: status null, count 2, and slave and rewards null give 1 + 1 = 2 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (SelfLevyLeftTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelfLevyLeftTimes);
      }
      if (slaveData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveData);
      }
      if (rewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rewards);
      }
      return size;
    }

    /// <summary>
    /// Tag 16 overwrites the count each time it appears, while tags 10, 26 and 34 merge into
    /// objects created on first sight.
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            SelfLevyLeftTimes = input.ReadInt32();
            break;
          }
          case 26: {
            if (slaveData_ == null) {
              slaveData_ = new global::Gamelogic.MineSlaveRecord();
            }
            input.ReadMessage(slaveData_);
            break;
          }
          case 34: {
            if (rewards_ == null) {
              rewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(rewards_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
