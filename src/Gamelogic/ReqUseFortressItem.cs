/*
 * Protobuf message that carries a user id string (field 1) and three integers: a grid id, an item
 * user id and a choose id (fields 2 to 4). WriteTo emits the fields in field-number order and
 * leaves out any field still at its default. CalculateSize repeats those same checks, so that a
 * buffer sized from it holds exactly what WriteTo produces. MergeFrom overwrites each known field
 * with the last value seen and skips tags it does not recognise.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ReqUseFortressItem : pb::IMessage {
    
    private static readonly pb::MessageParser<ReqUseFortressItem> _parser = new pb::MessageParser<ReqUseFortressItem>(() => new ReqUseFortressItem());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqUseFortressItem> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // Null is rejected with an exception, so UserId is never null and the Length tests below
        // are always valid.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GridId" field.</summary>
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    /// <summary>Field number for the "ItemUserId" field.</summary>
    public const int ItemUserIdFieldNumber = 3;
    private int itemUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ItemUserId {
      get { return itemUserId_; }
      set {
        itemUserId_ = value;
      }
    }

    /// <summary>Field number for the "ChooseId" field.</summary>
    public const int ChooseIdFieldNumber = 4;
    private int chooseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ChooseId {
      get { return chooseId_; }
      set {
        chooseId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited).
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // Zero is the proto3 default and is not written. A reader that gets no field 2 also ends up
      // with 0.
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      if (ItemUserId != 0) {
        // Tag 24 is (3 << 3) | 0, which is field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(ItemUserId);
      }
      if (ChooseId != 0) {
        // Tag 32 is (4 << 3) | 0, which is field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteInt32(ChooseId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Each present field adds one tag byte plus its encoded value. For example, UserId "u1" with
      // GridId 7 and the other two fields at 0 gives (1 + 1 + 2) + (1 + 1) = 6.
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (ItemUserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemUserId);
      }
      if (ChooseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChooseId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input. Tags may come in any order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields, including an unexpected wire type for a known field number, are
            // skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          case 24: {
            ItemUserId = input.ReadInt32();
            break;
          }
          case 32: {
            ChooseId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}
