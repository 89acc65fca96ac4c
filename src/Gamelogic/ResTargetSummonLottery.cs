/*
 * Encodes and decodes a response with seven fields in the protobuf wire format. They are a nested
 * status (1), two ints, model detail id (2) and type (3), a list of hero info entries (4), a
 * nested reward list (5), a diamond count (6) and a nested goods entry (7). Each nested field is
 * null when absent and each scalar is 0 when absent, and in both cases the field is skipped on
 * write. WriteTo emits the fields in field-number order. CalculateSize repeats the same tests, so
 * both methods must change together. MergeFrom appends list entries, merges into existing nested
 * objects and overwrites scalars.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///返回定向抽奖</summary>
  public sealed class ResTargetSummonLottery : pb::IMessage {
    private static readonly pb::MessageParser<ResTargetSummonLottery> _parser = new pb::MessageParser<ResTargetSummonLottery>(() => new ResTargetSummonLottery());
    /// <summary>
    /// Starts empty and is never replaced. Callers fill it through UserheroInfoList.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.UserHeroInfo> userheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.UserHeroInfo>();
    
    public ResTargetSummonLottery() {
    }
    
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status, and the setter does not check for it.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    
    /// <summary>Field number for the "model_detail_id" field.</summary>
    public const int ModelDetailIdFieldNumber = 2;
    private int modelDetailId_;
    
    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    
    /// <summary>Field number for the "userhero_info_list" field.</summary>
    public const int UserheroInfoListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2. Each hero info element is length-delimited and parsed
    /// with its own parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_userheroInfoList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.UserHeroInfo.Parser);
    
    /// <summary>Field number for the "get_rewards" field.</summary>
    public const int GetRewardsFieldNumber = 5;
    /// <summary>
    /// Null means absent. When present, the value is written under tag 42.
    /// </summary>
    private global::Gamelogic.GetRewardList getRewards_;
    
    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 6;
    private int diamond_;
    
    /// <summary>Field number for the "cost_item_data" field.</summary>
    public const int CostItemDataFieldNumber = 7;
    /// <summary>
    /// Null means absent. When present, the value is written under tag 58.
    /// </summary>
    private global::Gamelogic.GoodData costItemData_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTargetSummonLottery> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ModelDetailId {
      get { return modelDetailId_; }
      set {
        modelDetailId_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.UserHeroInfo> UserheroInfoList {
      get { return userheroInfoList_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData CostItemData {
      get { return costItemData_; }
      set {
        costItemData_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ModelDetailId != 0) {
        // Tag 16 is field 2 as a varint. A zero id is not sent, so the receiver cannot tell it
        // apart from an unset id.
        output.WriteRawTag(16);
        output.WriteInt32(ModelDetailId);
      }
      if (Type != 0) {
        // Tag 24 is field 3 as a varint, written only when the type is non-zero.
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      // Writes one tag 34 and one length-prefixed body per entry, and nothing for an empty list.
      userheroInfoList_.WriteTo(output, _repeated_userheroInfoList_codec);
      if (getRewards_ != null) {
        // Tag 42 is field 5, length-delimited.
        output.WriteRawTag(42);
        output.WriteMessage(GetRewards);
      }
      if (Diamond != 0) {
        // Tag 48 is field 6 as a varint. For example, a diamond count of 300 becomes a 2-byte
        // varint, and with its tag byte the field totals 3 bytes.
        output.WriteRawTag(48);
        output.WriteInt32(Diamond);
      }
      if (costItemData_ != null) {
        // Tag 58 is field 7, length-delimited.
        output.WriteRawTag(58);
        output.WriteMessage(CostItemData);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ModelDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      // This figure already covers every entry's tag byte and length prefix, so no extra 1 is
      // added here.
      size += userheroInfoList_.CalculateSize(_repeated_userheroInfoList_codec);
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (Diamond != 0) {
        // Each single-byte tag adds 1, because field numbers 1 to 7 all fit in one tag byte. A
        // field number of 16 or higher would need two.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (costItemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostItemData);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // A field that appears again overwrites the value read before it.
            ModelDetailId = input.ReadInt32();
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          case 34: {
            // Appends to the current entries. A second parse into the same instance therefore
            // keeps the first parse's entries.
            userheroInfoList_.AddEntriesFrom(input, _repeated_userheroInfoList_codec);
            break;
          }
          case 42: {
            if (getRewards_ == null) {
              // Created only on first sight of tag 42. Later occurrences merge into the same
              // object.
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 48: {
            Diamond = input.ReadInt32();
            break;
          }
          case 58: {
            // Same rule for tag 58: an existing goods object, including one a caller assigned, is
            // changed in place.
            if (costItemData_ == null) {
              costItemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(costItemData_);
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
