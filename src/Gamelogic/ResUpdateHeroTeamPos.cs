/*
 * Holds a response with a status message and a BattleTeamData, the same team structure that the
 * position update request sends. It reads and writes it in the protobuf wire format. Both fields
 * are nested messages: null means absent, and a non-null one is written even when empty. MergeFrom
 * merges each field into an existing or newly created instance, and skips other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 更新阵型中英雄的位置 注: 目前只用于? 相关关卡
  /// </summary>
  public sealed class ResUpdateHeroTeamPos : pb::IMessage {
    private static readonly pb::MessageParser<ResUpdateHeroTeamPos> _parser = new pb::MessageParser<ResUpdateHeroTeamPos>(() => new ResUpdateHeroTeamPos());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;

    /// <summary>
    /// Null until set or parsed. WriteTo checks this field, not the property.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResUpdateHeroTeamPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "TeamData" field.</summary>
    public const int TeamDataFieldNumber = 2;

    private global::Gamelogic.BattleTeamData teamData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.BattleTeamData TeamData {
      get { return teamData_; }
      set {
        teamData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2. WriteMessage writes the length prefix before the status body.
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
      // Each present message costs 1 tag byte plus its length-prefixed size, the same conditions
      // WriteTo uses.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (teamData_ != null) {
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
            // The status is created only when its tag arrives, so absence is kept as null.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Team data already on the object is merged into, so a parse into a reused instance
            // combines old and new fields.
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
