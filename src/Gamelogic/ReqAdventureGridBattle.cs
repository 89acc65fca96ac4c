/*
 * Request message with an int32 grid id and two int32 lists, DeathHeroList and HeroList. The lists
 * are written packed, while reading accepts both packed and one-value-per-tag encodings. WriteTo
 * and CalculateSize stay in step, both skipping a zero grid id and empty lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 冒险战斗
  /// </summary>
  public sealed class ReqAdventureGridBattle : pb::IMessage {
    private static readonly pb::MessageParser<ReqAdventureGridBattle> _parser = new pb::MessageParser<ReqAdventureGridBattle>(() => new ReqAdventureGridBattle());

    /// <summary>
    /// 挑战格子
    /// </summary>
    public const int GridIdFieldNumber = 1;
    private int gridId_;
    /// <summary>
    /// 阵亡英雄列表
    /// </summary>
    public const int DeathHeroListFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_deathHeroList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> deathHeroList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 英雄列表
    /// </summary>
    public const int HeroListFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_heroList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> heroList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqAdventureGridBattle> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> DeathHeroList {
      get { return deathHeroList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> HeroList {
      get { return heroList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GridId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GridId);
      }
      // An empty list writes nothing, not even a tag; the order here keeps field 2 before field 3.
      deathHeroList_.WriteTo(output, _repeated_deathHeroList_codec);
      heroList_.WriteTo(output, _repeated_heroList_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      // Counts the packed form, so [3, 300] adds 5 here, matching the bytes WriteTo emits.
      size += deathHeroList_.CalculateSize(_repeated_deathHeroList_codec);
      size += heroList_.CalculateSize(_repeated_heroList_codec);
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
            GridId = input.ReadInt32();
            break;
          }
          // 18 is the packed form and 16 the unpacked form of field 2 (one varint id per tag).
          // Both append to the list, so either sender encoding is accepted.
          case 18:
          case 16: {
            deathHeroList_.AddEntriesFrom(input, _repeated_deathHeroList_codec);
            break;
          }
          // The same pair for field 3: 26 is packed and 24 is a single value.
          case 26:
          case 24: {
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
