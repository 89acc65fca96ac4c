/*
 * Encodes and decodes a response made of two optional nested messages, a status (field 1) and an
 * egg (field 2), in the protobuf wire format. A null nested field is absent: it is not written and
 * adds nothing to CalculateSize. MergeFrom creates a nested object the first time its tag is read
 * and merges any later occurrence into that object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///返回收取一个英雄蛋</summary>
  public sealed class ResGetOneEgg : pb::IMessage {
    private static readonly pb::MessageParser<ResGetOneEgg> _parser = new pb::MessageParser<ResGetOneEgg>(() => new ResGetOneEgg());
    
    public ResGetOneEgg() {
    }
    
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null value means absent, and the setter does not reject it.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    
    /// <summary>Field number for the "hero_egg" field.</summary>
    public const int HeroEggFieldNumber = 2;
    private global::Gamelogic.HeroEgg heroEgg_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetOneEgg> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.HeroEgg HeroEgg {
      get { return heroEgg_; }
      set {
        heroEgg_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, and each is written only when set.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (heroEgg_ != null) {
        output.WriteRawTag(18);
        // The egg is written as its own length-prefixed message under tag 18.
        output.WriteMessage(HeroEgg);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (heroEgg_ != null) {
        // For example, an egg whose body is 4 bytes adds 1 tag + 1 length + 4 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroEgg);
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
            // When an object is already present, ReadMessage merges into it, and any caller
            // holding that same reference sees the change.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (heroEgg_ == null) {
              heroEgg_ = new global::Gamelogic.HeroEgg();
            }
            input.ReadMessage(heroEgg_);
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
