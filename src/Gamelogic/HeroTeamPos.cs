/*
 * Pairs a hero id with a team position id in a two-integer protobuf message, and serves as the
 * element type of both BattleTeamData lists. WriteTo and CalculateSize each skip any field equal
 * to 0. MergeFrom overwrites the matching field for each tag it reads until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class HeroTeamPos : pb::IMessage {
    private static readonly pb::MessageParser<HeroTeamPos> _parser = new pb::MessageParser<HeroTeamPos>(() => { return new HeroTeamPos(); });

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HeroTeamPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }
    public const int UserHeroIdFieldNumber = 1;
    private int userHeroId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamPosId {
      get { return teamPosId_; }
      set {
        teamPosId_ = value;
      }
    }
    public const int TeamPosIdFieldNumber = 2;
    private int teamPosId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserHeroId != 0) {
        // Tag 8 is field 1 as a varint, and tag 16 below is field 2 the same way.
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroId);
      }
      if (TeamPosId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TeamPosId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserHeroId != 0) {
        // For example, UserHeroId 5 with TeamPosId 0 gives 1 + 1 = 2 bytes in all, because the
        // zero position is left out.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      if (TeamPosId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamPosId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag is skipped, so fields this type does not define are dropped.
            input.SkipLastField();
            break;
          case 8: {
            UserHeroId = input.ReadInt32();
            break;
          }
          case 16: {
            TeamPosId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion
