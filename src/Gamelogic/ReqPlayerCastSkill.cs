/*
 * Request to cast a battle skill, wrapping one playerCastSkillData sub-message as protobuf field
 * 1. CalculateSize mirrors WriteTo, so the computed length matches the emitted bytes. MergeFrom
 * decodes the same layout and creates the sub-message the first time it sees it. Leaving
 * CastSkillData null yields an empty message of zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 施放对战技能
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class reqPlayerCastSkill : pb::IMessage {

    private static readonly pb::MessageParser<reqPlayerCastSkill> _parser = new pb::MessageParser<reqPlayerCastSkill>(() => new reqPlayerCastSkill());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<reqPlayerCastSkill> Parser { get { return _parser; } }

    /// <summary>Field number for the "cast_skill_data" field.</summary>
    public const int CastSkillDataFieldNumber = 1;
    /// <summary>
    /// Stays null until assigned or read. The setter accepts null, which clears the field.
    /// </summary>
    private global::Gamelogic.playerCastSkillData castSkillData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.playerCastSkillData CastSkillData {
      get { return castSkillData_; }
      set {
        castSkillData_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (castSkillData_ != null) {
        // Tag 10 is field number 1 shifted left three bits, ORed with wire type 2
        // (length-delimited).
        output.WriteRawTag(10);
        output.WriteMessage(CastSkillData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (castSkillData_ != null) {
        // Must stay in step with WriteTo: one tag byte, a length prefix, then the body. Any added
        // field needs both methods changed together.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CastSkillData);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag other than 10 is skipped, so extra fields from a sender ignore cleanly
            // rather than failing the parse.
            input.SkipLastField();
            break;
          case 10: {
            // Allocated only when needed, so reading into an already populated instance merges the
            // incoming fields into it.
            if (castSkillData_ == null) {
              castSkillData_ = new global::Gamelogic.playerCastSkillData();
            }
            input.ReadMessage(castSkillData_);
            break;
          }
        }
      }
    }
  }
}
#endregion
