/*
 * Holds a request with a user id and a nested BattleTeamData, and encodes it to and decodes it
 * from the protobuf wire format. The nested message is optional: a null reference means absent,
 * and WriteTo and CalculateSize both skip it in that case. MergeFrom creates the nested instance
 * lazily and merges into it, so repeated occurrences of field 2 combine rather than replace.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 更新阵型中英雄的位置 注: 目前只用于? 相关关卡
  /// </summary>
  public sealed class ReqUpdateHeroTeamPos : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpdateHeroTeamPos> _parser = new pb::MessageParser<ReqUpdateHeroTeamPos>(() => new ReqUpdateHeroTeamPos());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;

    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TeamData" field.</summary>
    public const int TeamDataFieldNumber = 2;

    /// <summary>
    /// Null means the field is absent. The setter does not reject null, unlike UserId.
    /// </summary>
    private global::Gamelogic.BattleTeamData teamData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUpdateHeroTeamPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.BattleTeamData TeamData {
      get { return teamData_; }
      set {
        teamData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // Unlike the scalars, this presence test is on the reference, so an empty but non-null
      // TeamData is still written, as tag 18 with length 0.
      if (teamData_ != null) {
        output.WriteRawTag(18);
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
        // ComputeMessageSize counts the nested message's length prefix as well as its body. The 1
        // here is for tag 18.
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
            // If TeamData was already set before parsing, ReadMessage merges into that same object
            // instead of replacing it.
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
