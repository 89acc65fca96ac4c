/*
 * Request holding a user id string and two int32 values, encoded as protobuf fields 1 to 3.
 * WriteTo and CalculateSize walk the fields in the same order with the same skip-if-default
 * checks, and MergeFrom reverses WriteTo by dispatching on each tag it reads.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ReqGetGuildBattleRecords : pb::IMessage {
    public const int UserIDFieldNumber = 1;
    private string userID_ = "";
    /// <summary>
    ///玩家ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        // CheckNotNull rejects null with an ArgumentNullException, which keeps the Length tests in
        // WriteTo and CalculateSize from ever dereferencing null.
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TypeBattle" field.</summary>
    public const int TypeBattleFieldNumber = 2;
    private int typeBattle_;
    /// <summary>
    ///战斗记录类型 1个人2公会
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TypeBattle {
      get { return typeBattle_; }
      set {
        typeBattle_ = value;
      }
    }

    /// <summary>Field number for the "DateNum" field.</summary>
    public const int DateNumFieldNumber = 3;
    private int dateNum_;
    /// <summary>
    ///几天了的战报
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DateNum {
      get { return dateNum_; }
      set {
        dateNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetGuildBattleRecords> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqGetGuildBattleRecords> _parser = new pb::MessageParser<ReqGetGuildBattleRecords>(() => new ReqGetGuildBattleRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag combines field number and wire type: 10 is field 1 length-delimited, and 16 and
      // 24 are fields 2 and 3 as varints.
      if (UserID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserID);
      }
      if (TypeBattle != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TypeBattle);
      }
      if (DateNum != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DateNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID.Length != 0) {
        // For UserID "abc" this adds 1 tag byte, 1 length byte and 3 bytes of UTF-8, giving 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (TypeBattle != 0) {
        // A negative int32 is sign-extended to 64 bits on the wire, so it costs ten bytes here
        // rather than at most five.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeBattle);
      }
      if (DateNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DateNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; if a field number appears more
      // than once, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this type does not know, including a known field number sent with another wire
            // type, are skipped, so messages with extra fields still parse.
            input.SkipLastField();
            break;
          case 10: {
            UserID = input.ReadString();
            break;
          }
          case 16: {
            TypeBattle = input.ReadInt32();
            break;
          }
          case 24: {
            DateNum = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
