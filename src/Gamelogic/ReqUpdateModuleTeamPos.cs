/*
 * Carries a user id together with one BattleTeamData as a protobuf message. WriteTo puts the
 * string under tag 10 when it is non-empty, and the team data as a length-prefixed nested message
 * under tag 18 when it is not null. MergeFrom reads the same two tags back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqUpdateModuleTeamPos : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpdateModuleTeamPos> _parser = new pb::MessageParser<ReqUpdateModuleTeamPos>(() => { return new ReqUpdateModuleTeamPos(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUpdateModuleTeamPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BattleTeamData TeamData {
      get { return teamData_; }
      set {
        // Null is accepted here; it leaves the field out of the output rather than causing a
        // failure.
        teamData_ = value;
      }
    }
    public const int TeamDataFieldNumber = 2;
    private BattleTeamData teamData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (teamData_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the nested size first, taken from BattleTeamData.CalculateSize, and
        // then the nested fields.
        output.WriteMessage(TeamData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (teamData_ != null) {
        // For example, team data holding only PetId 7 is 2 bytes inside, so this adds 1 + 1 + 2 =
        // 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TeamData);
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
            UserId = input.ReadString();
            break;
          }
          case 18: {
            // An existing instance is reused, so a second tag-18 record merges into it: its lists
            // grow, and any integers present in that record overwrite the earlier ones.
            if (teamData_ == null) {
              teamData_ = new global::Gamelogic.BattleTeamData();
            }
            input.ReadMessage(teamData_);
            break;
          }
        }
      }
    }
  }
}
#endregion
