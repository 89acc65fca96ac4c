/*
 * Serialises two tutorial replies, each wrapping another reply message as field 1 with a repeated
 * int32 list as field 2. The lists are written packed, as one tag 18 record, but MergeFrom accepts
 * both the packed form and one tag 16 record per value. The nested message is written only when
 * its reference is set, and merges into any instance already held. WriteTo and CalculateSize use
 * the same static codec, so their sizes agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// Tutorial wrapper: the sign-in reply as field 1 and the learnt steps as field 2.
  /// </summary>
  public sealed class ResTeachSignToday : pb::IMessage {
    private static readonly pb::MessageParser<ResTeachSignToday> _parser = new pb::MessageParser<ResTeachSignToday>(() => new ResTeachSignToday());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTeachSignToday> Parser { get { return _parser; } }

    public ResTeachSignToday() {
    }

    public const int ResSignTodayFieldNumber = 1;
    private global::Gamelogic.ResSignToday resSignToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResSignToday ResSignToday {
      get { return resSignToday_; }
      set {
        resSignToday_ = value;
      }
    }

    public const int LearntListFieldNumber = 2;
    /// <summary>
    /// The list is readonly and never null. Callers fill it through Add rather than assigning a new
    /// list.
    /// </summary>
    private readonly pbc::RepeatedField<int> learntList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> LearntList {
      get { return learntList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resSignToday_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ResSignToday);
      }
      // With a tag 18 codec the list goes out packed: one tag, a byte length, then the varints,
      // and an empty list writes nothing. For example, [1, 2, 300] gives tag, length 4, then 1, 2
      // and two bytes for 300, six bytes in all.
      learntList_.WriteTo(output, _repeated_learntList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resSignToday_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResSignToday);
      }
      // The codec's size includes the tag and length prefix of the packed record, matching exactly
      // what WriteTo emits.
      size += learntList_.CalculateSize(_repeated_learntList_codec);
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
            // A repeated field 1 merges into the existing ResSignToday rather than replacing it.
            if (resSignToday_ == null) {
              resSignToday_ = new global::Gamelogic.ResSignToday();
            }
            input.ReadMessage(resSignToday_);
            break;
          }
          // Tag 18 is the packed form and tag 16 a single unpacked value. AddEntriesFrom reads by
          // the current tag's wire type and appends either way, so peers using either form are
          // understood.
          case 18:
          case 16: {
            learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Passing tag 18 (field 2, wire type 2) is what makes writes packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_learntList_codec
        = pb::FieldCodec.ForInt32(18);

  }

  /// <summary>
  /// Tutorial wrapper: the idle-reward reply as field 1 and the learnt steps as field 2.
  /// </summary>
  public sealed class ResTeachHangUpRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResTeachHangUpRewards> _parser = new pb::MessageParser<ResTeachHangUpRewards>(() => new ResTeachHangUpRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTeachHangUpRewards> Parser { get { return _parser; } }

    public ResTeachHangUpRewards() {
    }

    public const int ResHangUpRewardsFieldNumber = 1;
    private global::Gamelogic.ResGetHangUpBaseRewards resHangUpRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResGetHangUpBaseRewards ResHangUpRewards {
      get { return resHangUpRewards_; }
      set {
        resHangUpRewards_ = value;
      }
    }

    public const int LearntListFieldNumber = 2;
    private readonly pbc::RepeatedField<int> learntList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> LearntList {
      get { return learntList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Written only when the reference is set, even if the wrapped reply is empty.
      if (resHangUpRewards_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ResHangUpRewards);
      }
      learntList_.WriteTo(output, _repeated_learntList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resHangUpRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResHangUpRewards);
      }
      size += learntList_.CalculateSize(_repeated_learntList_codec);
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
            // Later field 1 data merges into the held ResGetHangUpBaseRewards.
            if (resHangUpRewards_ == null) {
              resHangUpRewards_ = new global::Gamelogic.ResGetHangUpBaseRewards();
            }
            input.ReadMessage(resHangUpRewards_);
            break;
          }
          // Accepts packed (18) and unpacked (16) forms alike. Values are appended to any already
          // present.
          case 18:
          case 16: {
            learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Must match field 2. Tag 18 makes writes packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_learntList_codec
        = pb::FieldCodec.ForInt32(18);

  }

}

#endregion Designer generated code
