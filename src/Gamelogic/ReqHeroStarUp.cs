/*
 * Holds a request with a user id, one target hero id and a list of hero ids to be fused into it,
 * and handles its protobuf encoding. WriteTo and CalculateSize walk the fields in the same order
 * with the same skip rules, so the computed size equals the written bytes. MergeFrom accepts
 * either encoding of the list and ignores unknown tags. A zero target id or an empty user id is
 * left off the wire, so a reader sees them as defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 升星
  /// </summary>
  public sealed class ReqHeroStarUp : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroStarUp> _parser = new pb::MessageParser<ReqHeroStarUp>(() => new ReqHeroStarUp());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;

    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // A null user id throws at assignment, which keeps userId_ non-null for the Length checks
        // below.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetHeroID" field.</summary>
    public const int TargetHeroIDFieldNumber = 2;

    private int targetHeroID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroStarUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetHeroID {
      get { return targetHeroID_; }
      set {
        targetHeroID_ = value;
      }
    }

    /// <summary>Field number for the "MeltHeroIDList" field.</summary>
    public const int MeltHeroIDListFieldNumber = 3;
    /// <summary>
    /// 26 is (3 &lt;&lt; 3) | 2, the packed form of field 3.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_meltHeroIDList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> meltHeroIDList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 被融合的英雄ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MeltHeroIDList {
      get { return meltHeroIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // A TargetHeroID of 0 is not written, so on the receiving side 0 and "not sent" look the
      // same.
      if (TargetHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetHeroID);
      }
      meltHeroIDList_.WriteTo(output, _repeated_meltHeroIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TargetHeroID != 0) {
        // This is one tag byte plus the varint length of the value. For example, 5 takes 1 byte,
        // so the field costs 2. A negative int32 takes 10 bytes as a varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetHeroID);
      }
      size += meltHeroIDList_.CalculateSize(_repeated_meltHeroIDList_codec);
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
          case 16: {
            TargetHeroID = input.ReadInt32();
            break;
          }
          // Tag 24 ((3 << 3) | 0) is the unpacked varint form of field 3. Either form appends
          // entries, so several chunks for field 3 are concatenated.
          case 26:
          case 24: {
            meltHeroIDList_.AddEntriesFrom(input, _repeated_meltHeroIDList_codec);
            break;
          }
        }
      }
    }

  }

}
