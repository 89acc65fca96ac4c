/*
 * Carries a list of 64-bit friend ids as a protobuf message. The list is written as one packed
 * block under field 2 and its size is computed with the same codec. MergeFrom appends ids whether
 * they arrive packed or one per tag.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqFriendDel : pb::IMessage {
    private static readonly pb::MessageParser<ReqFriendDel> _parser = new pb::MessageParser<ReqFriendDel>(() => new ReqFriendDel());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqFriendDel> Parser { get { return _parser; } }

    public ReqFriendDel() {
    }

    public const int FriendIDListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the codec writes the ids packed: one tag, one byte
    /// length, then each id as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_friendIDList_codec
        = pb::FieldCodec.ForInt64(18U);
    /// <summary>
    /// Readonly and never replaced, so callers add or clear items through the getter. An empty list
    /// writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<long> friendIDList_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> FriendIDList {
      get { return friendIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      friendIDList_.WriteTo(output, _repeated_friendIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += friendIDList_.CalculateSize(_repeated_friendIDList_codec);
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
          // Tag 16 is the unpacked form of field 2 and 18 the packed form. AddEntriesFrom accepts
          // both, and further reads append rather than replace.
          case 16:
          case 18: {
            friendIDList_.AddEntriesFrom(input, _repeated_friendIDList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
