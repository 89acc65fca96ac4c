/*
 * Holds one player id string as protobuf field 1 and encodes or decodes it. The setter rejects
 * null through CheckNotNull, so UserId is never null and the Length checks in WriteTo and
 * CalculateSize cannot throw. An empty id is left off the wire entirely.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 获取对手详情
  /// </summary>
  public sealed class ReqGetOtherUserDetail : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetOtherUserDetail> _parser = new pb::MessageParser<ReqGetOtherUserDetail>(() => new ReqGetOtherUserDetail());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetOtherUserDetail> Parser { get { return _parser; } }

    /// <summary>
    /// 玩家ID
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 marks field 1 with length-delimited wire type 2, which strings use.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes, so "abc" costs 1 + 1 + 3
        // = 5 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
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
            // Assigning through the property keeps the null check, and a repeated field 1
            // overwrites the earlier value.
            UserId = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion
