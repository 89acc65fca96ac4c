/*
 * Carries a nested ReqStatus under field 1 and a nested BattleTeamData under field 2 as a protobuf
 * message. Each one is written as a length-prefixed record only when it is not null, and
 * CalculateSize counts the same records. MergeFrom creates each nested object on its first tag and
 * merges later records for that tag into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResUpdateModuleTeamPos : pb::IMessage {
    private static readonly pb::MessageParser<ResUpdateModuleTeamPos> _parser = new pb::MessageParser<ResUpdateModuleTeamPos>(() => { return new ResUpdateModuleTeamPos(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResUpdateModuleTeamPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BattleTeamData TeamData {
      get { return teamData_; }
      set {
        teamData_ = value;
      }
    }
    public const int TeamDataFieldNumber = 2;
    /// <summary>
    /// Both nested fields may be null, and setting either one to null drops it from the output.
    /// </summary>
    private BattleTeamData teamData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (teamData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TeamData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (teamData_ != null) {
        // Each present field adds one tag byte plus the nested length prefix and body; with both
        // fields null the size is 0 and nothing is written.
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
            // Tags other than 10 and 18 are skipped, so the two nested fields are the only data
            // kept.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (teamData_ == null) {
              // The object is created only when first needed, so input without tag 18 leaves
              // TeamData null after parsing.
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
