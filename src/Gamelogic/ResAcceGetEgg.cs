/*
 * Encodes and decodes a response made of a nested status message (field 1), a nested egg message
 * (field 2) and a diamond count (field 3) in the protobuf wire format. Both nested fields may be
 * null, which means absent, and they are skipped on write. On read, each nested field is created
 * when its tag first appears and merged into after that. CalculateSize must use the same null and
 * zero tests as WriteTo to give the encoded length.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///返回收取英雄蛋</summary>
  public sealed class ResAcceGetEgg : pb::IMessage {
    private static readonly pb::MessageParser<ResAcceGetEgg> _parser = new pb::MessageParser<ResAcceGetEgg>(() => new ResAcceGetEgg());
    
    public ResAcceGetEgg() {
    }
    
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the status was not sent. The setter accepts null, so readers must check before
    /// use.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    
    /// <summary>Field number for the "hero_egg" field.</summary>
    public const int HeroEggFieldNumber = 2;
    private global::Gamelogic.HeroEgg heroEgg_;
    
    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    private int diamond_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResAcceGetEgg> Parser { get { return _parser; } }
    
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
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited. WriteMessage writes the nested size as a prefix and
      // then the nested bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (heroEgg_ != null) {
        // Tag 18 is field 2 with wire type 2, the nested egg message.
        output.WriteRawTag(18);
        output.WriteMessage(HeroEgg);
      }
      if (Diamond != 0) {
        // Tag 24 is field 3 as a varint. A zero diamond count is left out.
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested length prefix and the nested body, and the extra 1
        // is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (heroEgg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroEgg);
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
            // If an instance is already present, including one a caller assigned, it is merged
            // into in place rather than replaced.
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
          case 24: {
            // The last diamond value read wins.
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
