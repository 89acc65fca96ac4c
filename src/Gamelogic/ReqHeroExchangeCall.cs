/*
 * Carries a request naming a user by string id and one of that user's heroes by integer id, and
 * converts it to and from protobuf wire format. WriteTo skips fields left at their defaults, and
 * CalculateSize counts exactly the bytes WriteTo would emit. MergeFrom reads the same tags back,
 * so all three methods must change together.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 兑换获得【新装备】 【魔杖生石】【慕容寄奴】【角灵装备】【八哥装备】 【老道装备】 【轮回装备】
  /// </summary>
  public sealed class ReqHeroExchangeCall : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroExchangeCall> _parser = new pb::MessageParser<ReqHeroExchangeCall>(() => new ReqHeroExchangeCall());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroExchangeCall> Parser { get { return _parser; } }
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    /// <summary>
    /// 用户id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws ArgumentNullException, so the Length checks in WriteTo and CalculateSize
        // never see null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserHeroId" field.</summary>
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    /// <summary>
    /// 用户的英雄ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 shifted left three bits plus wire type 2 (length-delimited). Tag 16
        // below is field 2 with varint type 0.
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // Counts one tag byte plus the string's length prefix and its UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at end of input. If a field appears twice, the later value overwrites the
      // earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so input carrying extra fields can
            // still be read.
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
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
