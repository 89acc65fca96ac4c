/*
 * Encodes and decodes a request that carries a user id string (field 1) and an integer egg id
 * (field 2) in the protobuf wire format. Fields holding the default value, an empty string or 0,
 * are left out when writing. A decoder then gives them those same defaults. WriteTo, CalculateSize
 * and MergeFrom must use matching tags, so a change in one must be made in all three.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///开启一个英雄蛋</summary>
  public sealed class ReqOpenEgg : pb::IMessage {
    private static readonly pb::MessageParser<ReqOpenEgg> _parser = new pb::MessageParser<ReqOpenEgg>(() => new ReqOpenEgg());
    
    public ReqOpenEgg() {
    }
    
    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    
    /// <summary>Field number for the "UserEggID" field.</summary>
    public const int UserEggIDFieldNumber = 2;
    private int userEggID_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqOpenEgg> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws. Only an empty string leaves the field unset.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEggID {
      get { return userEggID_; }
      set {
        userEggID_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEggID != 0) {
        output.WriteRawTag(16);
        // Field 2 goes out as a varint under tag 16 only when the value is non-zero.
        output.WriteInt32(UserEggID);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEggID != 0) {
        // Small non-negative ids cost a few bytes. For example, 5 costs 1 + 1 = 2 bytes. Any
        // negative int32 takes a 10-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEggID);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 means the input is used up. If a field appears twice, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEggID = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }
  
}

#endregion Designer generated code
