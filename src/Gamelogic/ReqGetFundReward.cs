/*
 * Defines a two-field protobuf message with a user id string and an integer level, and serializes
 * it by hand. WriteTo and CalculateSize share the same default-skipping tests so their results
 * agree. MergeFrom reads tags until the input ends and overwrites each field it recognizes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqGetFundReward : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetFundReward> _parser = new pb::MessageParser<ReqGetFundReward>(() => new ReqGetFundReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqGetFundReward> Parser { get { return _parser; } }

    public ReqGetFundReward() {
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Kept non-null from the start, because the serialization methods read UserId.Length directly.
    /// The setter throws on null.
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
    
    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Level {
      get {
        return level_;
      }
      set {
        level_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited). An empty string is not written.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (Level != 0) {
        // Tag 16 is field 2 with wire type 0 (varint). A zero level is omitted, so the receiver
        // cannot tell zero from absent.
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Level != 0) {
        // One tag byte plus the varint length. For example, Level 300 needs two varint bytes, so
        // this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Ends when ReadTag returns 0. Unrecognized tags are skipped and dropped, and a repeated
      // field number overwrites the earlier value.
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
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }
    
  }

  #endregion

}
