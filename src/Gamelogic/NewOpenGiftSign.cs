/*
 * Defines a message holding an int enter id and a repeated list of int group ids. The list is
 * written packed, as one length-delimited block under tag 18. MergeFrom accepts the list both
 * packed (18) and as separate varints (16), appending entries in either case.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace Gamelogic {
  public sealed class NewOpenGiftSign : IMessage {
    public const int EnterIdFieldNumber = 1;
    private int enterId_;
    public const int GroupIdListFieldNumber = 2;
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_groupIdList_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);
    private readonly Google.Protobuf.Collections.RepeatedField<int> groupIdList_ = new Google.Protobuf.Collections.RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<NewOpenGiftSign> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnterId {
      get { return enterId_; }
      set {
        enterId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<int> GroupIdList {
      // The property is get-only. Callers edit the list's contents but cannot replace it, so it is
      // never null.
      get { return groupIdList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (EnterId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(EnterId);
      }
      // Writes nothing for an empty list. Otherwise it writes the tag, the byte length, then each
      // varint.
      groupIdList_.WriteTo(output, _repeated_groupIdList_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (EnterId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(EnterId);
      }
      // For the list [1, 300], the payload is 1 + 2 = 3 bytes. Adding one length byte and one tag
      // byte gives 5.
      serodata += groupIdList_.CalculateSize(_repeated_groupIdList_codec);
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EnterId = input.ReadInt32();
            break;
          }
          case 18:
          case 16: {
            // Both wire forms append to the existing entries, so merging the same data twice
            // doubles the list.
            groupIdList_.AddEntriesFrom(input, _repeated_groupIdList_codec);
            break;
          }
        }
      }
    }
    private static readonly Google.Protobuf.MessageParser<NewOpenGiftSign> _parser = new Google.Protobuf.MessageParser<NewOpenGiftSign>(() => new NewOpenGiftSign());
  }
}
