/*
 * Defines a two-field protobuf message that carries a user id string and an integer type, and
 * converts it to and from the wire format by hand. WriteTo and CalculateSize use the same
 * skip-if-default tests, so the size reported matches the bytes written. MergeFrom reads tags
 * until the stream ends and overwrites each field it finds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqBuyCard : pb::IMessage {
    private static readonly pb::MessageParser<ReqBuyCard> _parser = new pb::MessageParser<ReqBuyCard>(() => new ReqBuyCard());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqBuyCard> Parser { get { return _parser; } }

    public ReqBuyCard() {
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, not null, because WriteTo and CalculateSize read UserId.Length
    /// with no null check. The setter keeps this rule by throwing ArgumentNullException for null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get {
        return userId_;
      }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Type {
      get {
        return type_;
      }
      set {
        type_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 shifted left by three, with wire type 2 (length-delimited). An empty
        // string is not written, so a reader sees the default.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (Type != 0) {
        // Tag 16 is field 2 with wire type 0 (varint). A zero Type is omitted.
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // Each present field costs one tag byte plus its encoded value. For UserId "abc" that is 1
        // + (1 length byte + 3) = 5, and Type 5 adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Unknown tags are skipped and
      // dropped, and a field number that repeats overwrites the earlier value.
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
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }

  #endregion

}
