/*
 * Carries a user string id, a hero id and a suit id in protobuf wire format. Its layout matches
 * ReqHeroReset tag for tag, with SuitId in place of Type at field 3, so bytes written by either
 * class parse as the other. WriteTo and CalculateSize share the same skip-if-default conditions,
 * and MergeFrom reverses them.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 更换套装
  /// </summary>
  public sealed class ReqHeroTargetSuit : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroTargetSuit> _parser = new pb::MessageParser<ReqHeroTargetSuit>(() => new ReqHeroTargetSuit());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroTargetSuit> Parser { get { return _parser; } }
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    /// <summary>
    /// 用户id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is refused with an ArgumentNullException. An empty string is allowed and is simply
        // not written.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserHeroId" field.</summary>
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    /// <summary>
    /// 英雄id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    /// <summary>Field number for the "SuitId" field.</summary>
    public const int SuitIdFieldNumber = 3;
    private int suitId_;
    /// <summary>
    /// 目标英雄套装id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SuitId {
      get { return suitId_; }
      set {
        // Zero is treated as unset: a SuitId of 0 is never written and reads back as 0.
        suitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      if (SuitId != 0) {
        output.WriteRawTag(24);
        // With SuitId = 300 this writes tag 24 and then the varint bytes 172, 2. That is three
        // bytes in all, matching 1 + ComputeInt32Size in CalculateSize.
        output.WriteInt32(SuitId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      if (SuitId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuitId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag reports end of input with 0. Calling MergeFrom on an instance that
      // already has values overwrites only the fields present in the input.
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
            UserHeroId = input.ReadInt32();
            break;
          }
          case 24: {
            SuitId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
