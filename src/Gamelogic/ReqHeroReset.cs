/*
 * Serialises a request carrying a user string id, a hero id and an integer type in protobuf wire
 * format. Each field is written only when non-empty or non-zero, so a Type of 0 looks the same on
 * the wire as an absent one. CalculateSize mirrors WriteTo's conditions, and MergeFrom maps tags
 * 10, 16 and 24 back onto the three fields.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 洗练请求
  /// </summary>
  public sealed class ReqHeroReset : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroReset> _parser = new pb::MessageParser<ReqHeroReset>(() => new ReqHeroReset());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroReset> Parser { get { return _parser; } }
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    /// <summary>
    /// 用户id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Rejecting null here is what lets WriteTo and CalculateSize read UserId.Length without a
        // null check.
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

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// The value is not range-checked. Any int, including values other than those listed above, is
    /// sent as is.
    /// </summary>
    private int type_;
    /// <summary>
    /// 洗练类型 1普通洗练 2保留洗练
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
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
      if (Type != 0) {
        // Tag 24 is field 3 times 8 plus wire type 0. With Type = 2 this writes the two bytes 24,
        // 2.
        output.WriteRawTag(24);
        output.WriteInt32(Type);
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
      if (Type != 0) {
        // ComputeInt32Size returns the varint length: 1 byte for 0 to 127, and 10 bytes for
        // negative values, which are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed in the switch, such as those for fields this class does not define,
            // are skipped and their data dropped.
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
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
