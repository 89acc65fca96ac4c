/*
 * Serialises a response holding a nested ReqStatus message, a hero id and a suit id in protobuf
 * wire format. Fields 2 and 3 use the same numbers and varint encoding as in ReqHeroTargetSuit,
 * while field 1 here is a nested message where the request has a string. WriteTo and CalculateSize
 * skip a null status and zero ids under identical conditions, and MergeFrom fills them back in.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 返回信息
  /// </summary>
  public sealed class ResHeroTargetSuit : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroTargetSuit> _parser = new pb::MessageParser<ResHeroTargetSuit>(() => new ResHeroTargetSuit());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroTargetSuit> Parser { get { return _parser; } }
    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // Null is accepted and means the status is omitted from the output.
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "UserHeroId" field.</summary>
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    /// <summary>
    /// 目标英雄id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        // Zero is the unset value: it is never written, and an absent field reads back as 0.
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
        suitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // Writes tag 10, then the nested status's byte length and its bytes.
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      if (SuitId != 0) {
        output.WriteRawTag(24);
        // With SuitId = 5 this writes the two bytes 24, 5, matching 1 + ComputeInt32Size(5) = 2 in
        // CalculateSize.
        output.WriteInt32(SuitId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // The leading 1 is the single tag byte; ComputeMessageSize adds the nested length prefix
        // and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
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
      // Loops until ReadTag returns 0 at end of input; unknown tags go to the default branch and
      // are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              // Allocated once, so repeated tag 10 data merges into the same status object.
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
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
