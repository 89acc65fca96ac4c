/*
 * Encodes and decodes a response made of a nested status (field 1), a list of eggs (field 2) and
 * an int refresh value (field 3) in the protobuf wire format. The list is a RepeatedField that
 * callers fill in place, and it is written and sized through one shared codec. Each decoded
 * element arrives under its own tag 18. MergeFrom appends those elements to the existing list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///公共数据返回</summary>
  public sealed class ResPubData : pb::IMessage {
    private static readonly pb::MessageParser<ResPubData> _parser = new pb::MessageParser<ResPubData>(() => new ResPubData());
    /// <summary>
    /// Readonly, and exposed only through a getter, so callers add, remove or clear items but can
    /// never swap the list itself. The list starts empty, not null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.HeroEgg> heroEggList_ = new pbc::RepeatedField<global::Gamelogic.HeroEgg>();
    
    public ResPubData() {
    }
    
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    
    /// <summary>Field number for the "HeroEgg_list" field.</summary>
    public const int HeroEggListFieldNumber = 2;
    /// <summary>
    /// The codec binds tag 18 (field 2, length-delimited) to the egg parser. WriteTo, CalculateSize
    /// and MergeFrom all need this same codec.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.HeroEgg> _repeated_heroEggList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.HeroEgg.Parser);
    
    /// <summary>Field number for the "refresh_comsume" field.</summary>
    public const int RefreshComsumeFieldNumber = 3;
    private int refreshComsume_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPubData> Parser { get { return _parser; } }
    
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
    public int RefreshComsume {
      get { return refreshComsume_; }
      set {
        refreshComsume_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each egg is written with its own tag and length prefix. An empty list writes nothing.
      heroEggList_.WriteTo(output, _repeated_heroEggList_codec);
      if (RefreshComsume != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RefreshComsume);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The list's size already includes one tag byte and one length prefix for each element.
      size += heroEggList_.CalculateSize(_repeated_heroEggList_codec);
      if (RefreshComsume != 0) {
        // A zero refresh value is left out and counts for nothing.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshComsume);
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
            // Adds to the list without clearing it, so reusing an instance for a second parse
            // keeps the first parse's eggs.
            heroEggList_.AddEntriesFrom(input, _repeated_heroEggList_codec);
            break;
          }
          case 24: {
            // A later occurrence overwrites an earlier one.
            RefreshComsume = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
