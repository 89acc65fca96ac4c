/*
 * Carries an integer frame id and a list of playerCastSkillData entries and converts them to and
 * from protobuf wire format. The list property has no setter, but its contents can be changed;
 * serializing goes through a codec fixed to tag 18 that writes each entry as its own
 * length-delimited record. MergeFrom appends decoded entries to the existing list, so merging into
 * a used instance adds to its contents instead of replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 103 角色技能释放状态
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class resBoradcastPlayerActions : pb::IMessage
  {
    private static readonly pb::MessageParser<resBoradcastPlayerActions> _parser = new pb::MessageParser<resBoradcastPlayerActions>(() => new resBoradcastPlayerActions());
    /// <summary>
    /// Codec for field 2 with tag 18 (2 &lt;&lt; 3 | 2); the MergeFrom case must use the same tag
    /// or list entries would be skipped.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.playerCastSkillData> _repeated_castSkillDataList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.playerCastSkillData.Parser);
    /// <summary>
    /// Created once and never reassigned, so the property always returns this same list; callers
    /// fill it with Add rather than by assignment.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.playerCastSkillData> castSkillDataList_ = new pbc::RepeatedField<global::Gamelogic.playerCastSkillData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<resBoradcastPlayerActions> Parser { get { return _parser; } }

    /// <summary>Field number for the "FrameId" field.</summary>
    public const int FrameIdFieldNumber = 1;
    private int frameId_;
    /// <summary>
    ///当前帧编号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FrameId {
      get { return frameId_; }
      set {
        frameId_ = value;
      }
    }

    /// <summary>Field number for the "CastSkillDataList" field.</summary>
    public const int CastSkillDataListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.playerCastSkillData> CastSkillDataList {
      get { return castSkillDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FrameId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FrameId);
      }
      // Writes nothing for an empty list; otherwise each entry gets tag 18, its length and its
      // bytes, in list order.
      castSkillDataList_.WriteTo(output, _repeated_castSkillDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FrameId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FrameId);
      }
      // Sum over all entries of one tag byte, the length prefix and the entry's own size; 0 for an
      // empty list.
      size += castSkillDataList_.CalculateSize(_repeated_castSkillDataList_codec);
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
          case 8: {
            FrameId = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag-18 record decodes through playerCastSkillData.Parser into a new entry
            // appended at the end of the list.
            castSkillDataList_.AddEntriesFrom(input, _repeated_castSkillDataList_codec);
            break;
          }
        }
      }
    }
  }
  #endregion
}
