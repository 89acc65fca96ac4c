/*
 * Carries a user id string and a list of TeamMemberData entries as a protobuf message. WriteTo
 * puts the string first under tag 10 when it is non-empty, then each list entry as a
 * length-prefixed nested message under tag 18. MergeFrom reads the same tags back and appends list
 * entries in the order they arrive.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqCheckHeroAttr : pb::IMessage {
    private static readonly pb::MessageParser<ReqCheckHeroAttr> _parser = new pb::MessageParser<ReqCheckHeroAttr>(() => { return new ReqCheckHeroAttr(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqCheckHeroAttr> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so the field never holds null and
        // the Length checks in WriteTo and CalculateSize cannot fail.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// The default is the empty string, which WriteTo omits, so an id never set and an id set to
    /// empty read back the same.
    /// </summary>
    private string userId_ = "";

    public const int TeamMemberDataFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.TeamMemberData> _repeated_teamMemberData_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.TeamMemberData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TeamMemberData> teamMemberData_ = new pbc::RepeatedField<global::Gamelogic.TeamMemberData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TeamMemberData> TeamMemberData {
      get { return teamMemberData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      teamMemberData_.WriteTo(output, _repeated_teamMemberData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix; for
        // example, "abc" gives 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      size += teamMemberData_.CalculateSize(_repeated_teamMemberData_codec);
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
            UserId = input.ReadString();
            break;
          }
          case 18: {
            // Each tag-18 record adds one TeamMemberData, so repeated merges keep adding entries.
            teamMemberData_.AddEntriesFrom(input, _repeated_teamMemberData_codec);
            break;
          }
        }
      }
    }
  }
}
#endregion
