/*
 * Defines a message of three ints as fields 1 to 3, all varints with tags 8, 16 and 24. WriteTo
 * skips zero values, and CalculateSize adds one tag byte plus the varint size for each field that
 * gets written. MergeFrom assigns each field as it is read, so a repeated tag leaves the last
 * value.
 */
using Google.Protobuf;
namespace Gamelogic {
  public sealed class TeamPosData : IMessage {
    public const int TeamTypeFieldNumber = 1;
    private int teamType_;
    public const int TeamPosIdFieldNumber = 2;
    private int teamPosId_;
    public const int SkillPosIdFieldNumber = 3;
    private int skillPosId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<TeamPosData> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamType {
      get { return teamType_; }
      set {
        teamType_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamPosId {
      get { return teamPosId_; }
      set {
        teamPosId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillPosId {
      get { return skillPosId_; }
      set {
        skillPosId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Zero is not written, and a reader keeps its default 0. A zero value and an absent value
      // look the same after a round trip.
      if (TeamType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TeamType);
      }
      if (TeamPosId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TeamPosId);
      }
      if (SkillPosId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SkillPosId);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (TeamType != 0) {
        // For example, TeamType = 5 costs 1 + 1 = 2 bytes. A negative value costs 1 + 10 = 11,
        // because it is sign-extended to 64 bits.
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TeamType);
      }
      if (TeamPosId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TeamPosId);
      }
      if (SkillPosId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(SkillPosId);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, or field numbers 1 to 3 sent with another wire type, are skipped and
            // not retained.
            input.SkipLastField();
            break;
          case 8: {
            TeamType = input.ReadInt32();
            break;
          }
          case 16: {
            TeamPosId = input.ReadInt32();
            break;
          }
          case 24: {
            SkillPosId = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Parser.ParseFrom builds each result from a new instance made by this lambda.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<TeamPosData> _parser = new Google.Protobuf.MessageParser<TeamPosData>(() => new TeamPosData());
  }
}
