/*
 * Encodes and decodes a request holding a user id string (field 1) and an integer egg id (field 2)
 * in the protobuf wire format. CalculateSize and WriteTo apply the same rule of leaving out empty
 * strings and zeros. MergeFrom reads tag by tag into whatever values the instance already holds.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///收取一个英雄蛋 此次不需要花费</summary>
  public sealed class ReqGetOneEgg : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetOneEgg> _parser = new pb::MessageParser<ReqGetOneEgg>(() => new ReqGetOneEgg());
    
    public ReqGetOneEgg() {
    }
    
    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    
    /// <summary>Field number for the "egg_id" field.</summary>
    public const int EggIdFieldNumber = 2;
    private int eggId_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetOneEgg> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // A null user id throws. Use an empty string to mean absent.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EggId {
      get { return eggId_; }
      set {
        eggId_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (EggId != 0) {
        // The egg id is sent as a varint under tag 16 (field 2, wire type 0) only when it is
        // non-zero.
        output.WriteRawTag(16);
        output.WriteInt32(EggId);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // The size is one tag byte, plus the length prefix, plus the UTF-8 bytes. For example,
        // "abc" costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (EggId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EggId);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unrecognised tag is skipped and not kept, so fields this class does not declare
            // are lost if the message is encoded again.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            EggId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
