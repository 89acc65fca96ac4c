/*
 * Carries a ReqStatus and a list of 64-bit friend ids in protobuf form, under fields 1 and 2.
 * WriteTo puts the status first and then the ids as one packed block. CalculateSize follows the
 * same order of checks so size and bytes agree. MergeFrom merges the status into one lazily
 * created instance and appends ids in either packed or unpacked form.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResFriendDel : pb::IMessage {
    private static readonly pb::MessageParser<ResFriendDel> _parser = new pb::MessageParser<ResFriendDel>(() => new ResFriendDel());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFriendDel> Parser { get { return _parser; } }

    public ResFriendDel() {
    }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FriendIDListFieldNumber = 2;
    private static readonly pb::FieldCodec<long> _repeated_friendIDList_codec
        = pb::FieldCodec.ForInt64(18U);
    /// <summary>
    /// Never reassigned, and MergeFrom only appends, so parsing into a used instance keeps the
    /// earlier ids.
    /// </summary>
    private readonly pbc::RepeatedField<long> friendIDList_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> FriendIDList {
      get { return friendIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      friendIDList_.WriteTo(output, _repeated_friendIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Adds 0 for an empty list, because an empty packed field is not written at all.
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
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Both wire forms of field 2 are accepted, so ids sent one tag each still decode.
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
