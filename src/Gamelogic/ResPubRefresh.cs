/*
 * Encodes and decodes a response with four fields in the protobuf wire format: a nested status
 * (field 1), a list of eggs (field 2), an int refresh consume value (field 3) and a diamond count
 * (field 4). Scalars at 0 and a null status are left off the wire. The egg list is written once
 * per element through a shared codec. MergeFrom appends decoded eggs to the existing list and
 * overwrites scalars, so reusing an instance needs the list cleared first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///公共数据返回</summary>
  public sealed class ResPubRefresh : pb::IMessage {
    private static readonly pb::MessageParser<ResPubRefresh> _parser = new pb::MessageParser<ResPubRefresh>(() => new ResPubRefresh());
    /// <summary>
    /// The list is created empty with the instance and can only be changed in place through
    /// HeroEggList.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.HeroEgg> heroEggList_ = new pbc::RepeatedField<global::Gamelogic.HeroEgg>();
    
    public ResPubRefresh() {
    }
    
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    
    /// <summary>Field number for the "HeroEgg_list" field.</summary>
    public const int HeroEggListFieldNumber = 2;
    /// <summary>
    /// Tag 18 for each element is field 2 with wire type 2, and the egg parser rebuilds each one.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.HeroEgg> _repeated_heroEggList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.HeroEgg.Parser);
    
    /// <summary>Field number for the "refresh_consume" field.</summary>
    public const int RefreshConsumeFieldNumber = 3;
    /// <summary>
    /// Left at 0 when no field 3 is read.
    /// </summary>
    private int refreshConsume_;
    
    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPubRefresh> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.HeroEgg> HeroEggList {
      get { return heroEggList_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RefreshConsume {
      get { return refreshConsume_; }
      set {
        refreshConsume_ = value;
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
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes nothing for an empty list. With two eggs it writes tag 18 twice, each followed by
      // one egg's length and bytes.
      heroEggList_.WriteTo(output, _repeated_heroEggList_codec);
      if (RefreshConsume != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RefreshConsume);
      }
      if (Diamond != 0) {
        // Tag 32 is field 4 shifted left three bits with wire type 0, a varint.
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The codec totals every element's tag, length prefix and body.
      size += heroEggList_.CalculateSize(_repeated_heroEggList_codec);
      if (RefreshConsume != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshConsume);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each element read here is appended to what is already in the list.
            heroEggList_.AddEntriesFrom(input, _repeated_heroEggList_codec);
            break;
          }
          case 24: {
            RefreshConsume = input.ReadInt32();
            break;
          }
          case 32: {
            // Any negative diamond count decodes the same as it was written, since it was sent as
            // a full 10-byte varint.
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
