/*
 * Encodes and decodes a two-field request, a user id string (field 1) and an integer egg id (field
 * 2), in the protobuf wire format. A caller sets the properties and then calls CalculateSize and
 * WriteTo to encode it. To decode, Parser creates an empty instance and MergeFrom fills it from a
 * stream. WriteTo and CalculateSize check the same skip conditions, so a new field must be added
 * to both and to MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>Message fields
  ///收取一个英雄蛋并且加速 此次不需要花费</summary>
  public sealed class ReqAcceGetEgg : pb::IMessage {
    /// <summary>
    /// The shared parser's factory gives each parse a fresh instance, so no field values carry over
    /// from one parse to the next.
    /// </summary>
    private static readonly pb::MessageParser<ReqAcceGetEgg> _parser = new pb::MessageParser<ReqAcceGetEgg>(() => new ReqAcceGetEgg());
    
    public ReqAcceGetEgg() {
    }
    
    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    
    /// <summary>Field number for the "UserEggID" field.</summary>
    public const int UserEggIDFieldNumber = 2;
    private int userEggID_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqAcceGetEgg> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is rejected with an exception. An empty string is how the id is left unset, and
        // WriteTo then leaves it off the wire.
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
        // Tag 10 is field 1 shifted left three bits with wire type 2, which marks a
        // length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEggID != 0) {
        // Tag 16 is field 2 with wire type 0, a varint. A zero egg id is never written, so a
        // reader sees it as the default 0.
        output.WriteRawTag(16);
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
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEggID);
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
