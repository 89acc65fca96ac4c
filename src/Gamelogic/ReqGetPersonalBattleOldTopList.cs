/*
 * Wraps a single integer group id and converts it to and from protobuf wire bytes: WriteTo and
 * CalculateSize skip it when it is 0, and MergeFrom reads it from tag 8 while skipping every other
 * tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqGetPersonalBattleOldTopList : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetPersonalBattleOldTopList> _parser = new pb::MessageParser<ReqGetPersonalBattleOldTopList>(() => new ReqGetPersonalBattleOldTopList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetPersonalBattleOldTopList> Parser { get { return _parser; } }

    public ReqGetPersonalBattleOldTopList() {
    }

    /// <summary>Field number for the "groupId" field.</summary>
    public const int GroupIdFieldNumber = 1;
    private int groupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GroupId != 0) {
        // Tag 8 is (field 1 << 3) | varint wire type 0; GroupId 0 writes nothing, so the encoded
        // message is empty.
        output.WriteRawTag(8);
        output.WriteInt32(GroupId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GroupId != 0) {
        // Example: GroupId 42 fits one varint byte, so the size is 1 + 1 = 2; a negative id takes
        // 10 payload bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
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
          case 8: {
            // A repeated tag 8 overwrites the earlier value.
            GroupId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
